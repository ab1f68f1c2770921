// Stand-in for RIA Services' EnableClientAccessAttribute: marks a domain service that DataService.axd serves.
namespace System.Web.Ria
{
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}
