// Stand-in for RIA Services' LinqToEntitiesDomainService<TContext>, its ChangeSet and the AttachAsModified extension.
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;

namespace System.Web.DomainServices
{
    public enum DomainOperation { Insert, Update, Delete }

    [DataContract]
    public class ChangeSetEntry
    {
        [DataMember] public DomainOperation Operation { get; set; }
        [DataMember] public object Entity { get; set; }
        [DataMember] public object OriginalEntity { get; set; }
    }

    public class ChangeSet
    {
        public ChangeSet(IList<ChangeSetEntry> entries)
        {
            Entries = entries;
        }

        public IList<ChangeSetEntry> Entries { get; private set; }

        public T GetOriginal<T>(T clientEntity)
        {
            return (T)Entries.First(entry => entry.Entity == (object)clientEntity).OriginalEntity;
        }
    }
}

namespace System.Web.DomainServices.Providers
{
    public abstract class LinqToEntitiesDomainService<TContext> : IDisposable where TContext : ObjectContext, new()
    {
        private TContext context;

        protected TContext ObjectContext
        {
            get { return context ?? (context = new TContext()); }
        }

        protected ChangeSet ChangeSet { get; private set; }

        // Runs each entry's Insert, Update or Delete method for its entity's type, then saves them all.
        public void Submit(ChangeSet changeSet)
        {
            ChangeSet = changeSet;
            foreach (ChangeSetEntry entry in changeSet.Entries)
            {
                // Finds the method only by the exact name of the operation plus the entity's type
                // name, such as InsertAlbum, unlike RIA Services, which also accepts other
                // conventional prefixes and attribute-marked methods.
                GetType().GetMethod(entry.Operation + entry.Entity.GetType().Name).Invoke(this, new[] { entry.Entity });
            }
            ObjectContext.SaveChanges();
        }

        public void Dispose()
        {
            if (context != null)
            {
                context.Dispose();
            }
        }
    }

    public static class ObjectContextExtensions
    {
        public static void AttachAsModified<T>(this ObjectContext context, T current, T original) where T : EntityObject
        {
            if (original == null)
            {
                context.Attach(current);
                context.ObjectStateManager.ChangeObjectState(current, EntityState.Modified);
                return;
            }
            context.Attach(original);
            context.ApplyCurrentValues(current.EntityKey.EntitySetName, current);
        }
    }
}
