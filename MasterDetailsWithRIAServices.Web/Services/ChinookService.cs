/*
 * Exposes Album and Artist to RIA Services clients as query methods plus insert, update and delete
 * operations on a ChinookEntities ObjectContext. Queries return unexecuted IQueryable results, so
 * filters and paging that the client adds are composed into the database query. Change methods
 * only stage work in the context, and the domain service saves it when the change set is
 * persisted. Entities arriving from a client may be detached, so the update and delete methods
 * attach them first.
 */
using System.Data;
using System.Linq;
using System.Web.Ria;
using System.Web.DomainServices.Providers;
using MasterDetailsWithRIAServices.Web.Models;


// Implements application logic using the ChinookEntities context.
namespace MasterDetailsWithRIAServices.Web.Services
{
    [EnableClientAccess()]
    public class ChinookService : LinqToEntitiesDomainService<ChinookEntities>
    {
        public IQueryable<Album> GetAlbums()
        {
            return this.ObjectContext.Album;
        }

        public void InsertAlbum(Album album)
        {            
            this.ObjectContext.AddToAlbum(album);
        }

        public void UpdateAlbum(Album currentAlbum)
        {
            if ((currentAlbum.EntityState == System.Data.Entity.EntityState.Detached))
            {
                // AttachAsModified compares against the original values recorded in the change
                // set, so the entity is attached with its changed properties marked as modified.
                this.ObjectContext.AttachAsModified(currentAlbum, this.ChangeSet.GetOriginal(currentAlbum));
            }
        }

        public void DeleteAlbum(Album album)
        {
            if ((album.EntityState == System.Data.Entity.EntityState.Detached))
            {
                // DeleteObject works only on tracked entities, so a detached entity must be
                // attached first.
                this.ObjectContext.Attach(album);
            }
            this.ObjectContext.DeleteObject(album);
        }

        public IQueryable<Artist> GetArtists()
        {
            // Only artists with more than five albums are returned, with the most prolific first.
            // For example, an artist with 6 albums is included and one with 5 is not.
            return from artist in this.ObjectContext.Artist
                    where artist.Album.Count > 5
                    orderby artist.Album.Count descending
                    select artist;            
        }

        public void InsertArtist(Artist artist)
        {            
            this.ObjectContext.AddToArtist(artist);
        }

        public void UpdateArtist(Artist currentArtist)
        {
            if ((currentArtist.EntityState == System.Data.Entity.EntityState.Detached))
            {
                this.ObjectContext.AttachAsModified(currentArtist, this.ChangeSet.GetOriginal(currentArtist));
            }
        }

        public void DeleteArtist(Artist artist)
        {
            if ((artist.EntityState == System.Data.Entity.EntityState.Detached))
            {
                this.ObjectContext.Attach(artist);
            }
            this.ObjectContext.DeleteObject(artist);
        }

        public IQueryable<Album> GetAlbumsForArtistId(int artistId)
        {
            // Filters through the Artist navigation property by key, and orders by AlbumId so
            // repeated queries and paging see a stable order.
            return from album in this.ObjectContext.Album
                   where album.Artist.ArtistId == artistId
                   orderby album.AlbumId                                 
                   select album;
        }
    }
}
