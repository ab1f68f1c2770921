// Stand-in for the RIA Services host: GET DataService.axd/{service}/{query}?{parameter}={value} writes the query's
// result, POST DataService.axd/{service}/Submit takes a list of change set entries, as DataContract XML.
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web.Compilation;
using System.Web.DomainServices;

namespace System.Web.Ria
{
    public class DomainServiceHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string[] path = context.Request.PathInfo.Trim('/').Split('/');
            Type type = BuildManager.GetType(path[0], false);
            if (type == null || !type.IsDefined(typeof(EnableClientAccessAttribute), false))
            {
                context.Response.StatusCode = 404;
                return;
            }
            using (var service = (IDisposable)Activator.CreateInstance(type))
            {
                if (path[1] == "Submit" && context.Request.HttpMethod == "POST")
                {
                    var entityTypes = type.Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(EntityObject)));
                    var entries = new DataContractSerializer(typeof(List<ChangeSetEntry>), entityTypes).ReadObject(context.Request.InputStream);
                    type.GetMethod("Submit").Invoke(service, new object[] { new ChangeSet((List<ChangeSetEntry>)entries) });
                    return;
                }
                MethodInfo query = type.GetMethod(path[1]);
                object[] arguments = query.GetParameters()
                    .Select(p => Convert.ChangeType(context.Request.QueryString[p.Name], p.ParameterType)).ToArray();
                Type listType = typeof(List<>).MakeGenericType(query.ReturnType.GetGenericArguments());
                context.Response.ContentType = "application/xml";
                new DataContractSerializer(listType).WriteObject(context.Response.OutputStream,
                    Activator.CreateInstance(listType, query.Invoke(service, arguments)));
            }
        }
    }
}
