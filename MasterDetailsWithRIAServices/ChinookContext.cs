/*
 * Builds the client-side context for ChinookService and the query object that fetches one artist's
 * albums, with artistId as its only named parameter.
 */
using System.Collections.Generic;
using System.Windows.Ria;
using MasterDetailsWithRIAServices.Web.Models;

namespace MasterDetailsWithRIAServices.Web.Services
{
    // The client's domain context for ChinookService.
    public class ChinookContext : DomainContext
    {
        /// <summary>
        /// Passes the service's full type name, which Load puts into each request path after
        /// DataService.axd/.
        /// </summary>
        public ChinookContext() : base(typeof(ChinookService).FullName)
        {
        }

        public EntityQuery GetAlbumsForArtistIdQuery(int artistId)
        {
            return new EntityQuery
            {
                EntityType = typeof(Album),
                QueryName = "GetAlbumsForArtistId",
                Parameters = new Dictionary<string, object> { { "artistId", artistId } }
            };
        }
    }
}
