// Stand-in for RIA Services' DomainDataSource and Parameter: Load() runs the DomainContext's query named QueryName
// with the QueryParameters by name and puts what loads into DataView. LoadSize and LoadInterval are plain settings.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Ria;

namespace System.Windows.Controls
{
    public class Parameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class DomainDataSource
    {
        public DomainContext DomainContext { get; set; }
        public bool AutoLoad { get; set; }
        public string QueryName { get; set; }
        public int LoadSize { get; set; }
        public TimeSpan LoadInterval { get; set; }
        public IList<Parameter> QueryParameters { get; } = new List<Parameter>();
        public IEnumerable DataView { get; private set; }

        public void Load()
        {
            MethodInfo query = DomainContext.GetType().GetMethod(QueryName);
            object[] arguments = query.GetParameters()
                .Select(p => QueryParameters.First(q => q.ParameterName == p.Name).Value).ToArray();
            DataView = DomainContext.Load((EntityQuery)query.Invoke(DomainContext, arguments));
        }
    }
}
