/*
 * Drives the running back end over HTTP. Reads go through ChinookContext.Load, which deserializes
 * a List of the requested entity type. Writes post a DataContract list of ChangeSetEntry objects
 * to the service's Submit path. The data-changing tests first check the seeded albums, artists and
 * converter results. They then insert, update and delete entities, checking each step by querying
 * again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Web.DomainServices;
using System.Windows.Ria;
using MasterDetailsWithRIAServices.Web.Services;
using MasterDetailsWithRIAServices.Web.Models;
using Xunit;

namespace MasterDetailsWithRIAServices.Tests
{
    // Against the back end that CHINOOK_SERVICE names, on fresh data. One class: tests that change data run alone.
    public class BackEndTests
    {
        private static readonly string Site = Environment.GetEnvironmentVariable("CHINOOK_SERVICE");
        /// <summary>
        /// Same path that Load builds from ChinookContext's service name, so Submit below reaches
        /// the same service as the queries.
        /// </summary>
        private static readonly string Service = Site + "DataService.axd/MasterDetailsWithRIAServices.Web.Services.ChinookService/";

        private static readonly ChinookContext Context = new ChinookContext();

        /// <summary>
        /// Sends no query parameters, so the query string is empty. The cast to List&lt;T&gt; holds
        /// because Load deserializes into a List of EntityType.
        /// </summary>
        private static List<T> Query<T>(string query)
        {
            return (List<T>)Context.Load(new EntityQuery { EntityType = typeof(T), QueryName = query, Parameters = new Dictionary<string, object>() });
        }

        /// <summary>
        /// Goes through the context's own query builder, so artistId travels as the named parameter
        /// artistId.
        /// </summary>
        private static List<Album> Albums(int artistId)
        {
            return (List<Album>)Context.Load(Context.GetAlbumsForArtistIdQuery(artistId));
        }

        /// <summary>
        /// Every entity gets the same operation and the same original. Album and Artist are passed
        /// as known types because Entity and OriginalEntity are typed object. UploadData posts the
        /// body, and the Submit path is only taken for POST.
        /// </summary>
        private static void Submit(DomainOperation operation, object original, params object[] entities)
        {
            var entries = entities.Select(e => new ChangeSetEntry { Operation = operation, Entity = e, OriginalEntity = original }).ToList();
            var body = new MemoryStream();
            new DataContractSerializer(entries.GetType(), new[] { typeof(Album), typeof(Artist) }).WriteObject(body, entries);
            using (var client = new WebClient())
            {
                client.UploadData(Service + "Submit", body.ToArray());
            }
        }

        /// <summary>
        /// Links the album to its artist by setting the reference's EntityKey, without loading or
        /// sending the Artist itself.
        /// </summary>
        private static Album NewAlbum(int albumId, int artistId)
        {
            Album album = Album.CreateAlbum(albumId, "Album " + albumId);
            album.ArtistReference.EntityKey = new EntityKey("ChinookEntities.Artist", "ArtistId", artistId);
            return album;
        }

        [Fact]
        public void DefaultPageRendersForm1()
        {
            using (var client = new WebClient())
            {
                Assert.Contains("id=\"form1\"", client.DownloadString(Site + "Default.aspx"));
            }
        }

        [Fact]
        public void GetAlbumsReturnsEveryAlbum()
        {
            // Expects exactly the seeded album ids 1 through 18, in any order from the server.
            Assert.Equal(Enumerable.Range(1, 18), Query<Album>("GetAlbums").Select(a => a.AlbumId).OrderBy(id => id));
        }

        [Fact]
        public void GetArtistsReturnsArtistsWithMoreThanFiveAlbumsMostFirst()
        {
            // Artist 1 has six albums and artist 3 has five, as the converter test shows. Only
            // artist 3 is left out, which fits a more-than-five rule.
            Assert.Equal(new[] { 2, 1 }, Query<Artist>("GetArtists").Select(a => a.ArtistId));
        }

        [Fact]
        public void ConverterLoadsTheArtistsAlbumsInAlbumIdOrder()
        {
            // Passes the artist id as the value to convert, then reads the titles of the albums it
            // yields, in the order returned.
            Func<int, IEnumerable<string>> titles = artistId => ((IEnumerable)new ArtistIdToAlbumCollectionConverter()
                .Convert(artistId, typeof(object), null, null)).Cast<Album>().Select(a => a.Title);
            Assert.Equal(new[] { "Low Tide", "Night Ferry", "Lighthouse", "Foghorn", "Breakwater", "Harbour Master" }, titles(1));
            Assert.Equal(new[] { "First Snow", "Timber", "Cones", "Resin", "Needles" }, titles(3));
            // Artist 4 starts with no albums, which the album round trip below relies on when it
            // calls Single.
            Assert.Empty(titles(4));
        }

        [Fact]
        public void AlbumIsInsertedUpdatedAndDeleted()
        {
            // Albums(4) was empty, so Single finds exactly the newly inserted album.
            Submit(DomainOperation.Insert, null, NewAlbum(100, 4));
            Assert.Equal("Album 100", Albums(4).Single().Title);

            Album album = Albums(4).Single();
            album.Title = "Renamed";
            // The original is a second, freshly loaded copy that still has the title Album 100,
            // sent beside the renamed current entity.
            Submit(DomainOperation.Update, Albums(4).Single(), album);
            Assert.Equal("Renamed", Albums(4).Single().Title);

            Submit(DomainOperation.Delete, null, Albums(4).Single());
            Assert.Empty(Albums(4));
        }

        [Fact]
        public void ArtistIsInsertedRenamedAndDeleted()
        {
            // One change set inserts albums 101 to 108 for artist 100, with the new artist last in
            // the array. With eight albums, artist 100 is expected ahead of artists 2 and 1.
            Submit(DomainOperation.Insert, null, Enumerable.Range(101, 8).Select(id => NewAlbum(id, 100)).Append<object>(Artist.CreateArtist(100)).ToArray());
            Assert.Equal(new[] { 100, 2, 1 }, Query<Artist>("GetArtists").Select(a => a.ArtistId));

            Artist artist = Query<Artist>("GetArtists").First();
            artist.Name = "Renamed";
            // Sends no original, unlike the album update, so only the current renamed artist
            // reaches the server.
            Submit(DomainOperation.Update, null, artist);
            Assert.Equal("Renamed", Query<Artist>("GetArtists").First().Name);

            // After the artist is deleted, Albums(100) still returns its eight albums. They are
            // then removed in one further change set.
            Submit(DomainOperation.Delete, null, Query<Artist>("GetArtists").First());
            Assert.Equal(new[] { 2, 1 }, Query<Artist>("GetArtists").Select(a => a.ArtistId));
            Submit(DomainOperation.Delete, null, Albums(100).ToArray());
            Assert.Empty(Albums(100));
        }
    }
}
