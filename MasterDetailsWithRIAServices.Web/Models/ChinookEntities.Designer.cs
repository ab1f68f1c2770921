namespace MasterDetailsWithRIAServices.Web.Models
{
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class ChinookEntities : global::System.Data.Entity.Core.Objects.ObjectContext
    {
        /// <summary>
        /// Initializes a new ChinookEntities object using the connection string found in the 'ChinookEntities' section of the application configuration file.
        /// </summary>
        public ChinookEntities() : 
                base("name=ChinookEntities", "ChinookEntities")
        {
            this.OnContextCreated();
        }
        /// <summary>
        /// Initialize a new ChinookEntities object.
        /// </summary>
        public ChinookEntities(string connectionString) : 
                base(connectionString, "ChinookEntities")
        {
            this.OnContextCreated();
        }
        /// <summary>
        /// Initialize a new ChinookEntities object.
        /// </summary>
        public ChinookEntities(global::System.Data.Entity.Core.EntityClient.EntityConnection connection) : 
                base(connection, "ChinookEntities")
        {
            this.OnContextCreated();
        }
        partial void OnContextCreated();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectQuery<Album> Album
        {
            get
            {
                if ((this._Album == null))
                {
                    this._Album = base.CreateQuery<Album>("[Album]");
                }
                return this._Album;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectQuery<Album> _Album;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectQuery<Artist> Artist
        {
            get
            {
                if ((this._Artist == null))
                {
                    this._Artist = base.CreateQuery<Artist>("[Artist]");
                }
                return this._Artist;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectQuery<Artist> _Artist;
        /// <summary>
        /// Adds a new object to the Album EntitySet.
        /// </summary>
        /// <param name="album">The new Album object to be added to the EntitySet.</param>
        public void AddToAlbum(Album album)
        {
            base.AddObject("Album", album);
        }
        /// <summary>
        /// Adds a new object to the Artist EntitySet.
        /// </summary>
        /// <param name="artist">The new Artist object to be added to the EntitySet.</param>
        public void AddToArtist(Artist artist)
        {
            base.AddObject("Artist", artist);
        }
    }
}
