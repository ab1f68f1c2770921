// Stand-in for RIA Services' EnableClientAccessAttribute: marks a domain service that DataService.axd serves.
namespace System.Web.Ria
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}
