// Stand-in for RIA Services' client DomainContext: loads a query's entities with GET DataService.axd/{service}/{query}
// from the back end that the environment variable CHINOOK_SERVICE names.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;

namespace System.Windows.Ria
{
    public class EntityQuery
    {
        public Type EntityType { get; set; }
        public string QueryName { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
    }

    public abstract class DomainContext
    {
        private readonly string serviceName;

        protected DomainContext(string serviceName)
        {
            this.serviceName = serviceName;
        }

        /// <summary>
        /// Loads synchronously and returns the entities directly, unlike RIA Services, whose Load
        /// runs asynchronously and returns a LoadOperation.
        /// </summary>
        public IEnumerable Load(EntityQuery query)
        {
            string uri = Environment.GetEnvironmentVariable("CHINOOK_SERVICE") + "DataService.axd/" + serviceName + "/" + query.QueryName
                + "?" + string.Join("&", query.Parameters.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value.ToString())));
            using (var client = new WebClient())
            using (var stream = client.OpenRead(uri))
            {
                return (IEnumerable)new DataContractSerializer(typeof(List<>).MakeGenericType(query.EntityType)).ReadObject(stream);
            }
        }
    }
}
