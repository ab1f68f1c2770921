/*
 * Maps the Album and Artist entity types of the ChinookModel onto Entity Framework change-tracked
 * entity objects. The assembly attributes register one relationship: one Artist to many Albums.
 * Album.Artist, Album.ArtistReference and Artist.Album all resolve that relationship through the
 * entity's RelationshipManager, using the same qualified relationship name. That shared name is
 * what makes them the two ends of one association. Every scalar setter reports the change before
 * and after the write, so the context can track original and current values. The nested metadata
 * classes are linked through MetadataType and give data-annotation frameworks a place to attach
 * attributes by matching member name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("ChinookModel", "FK__Album__ArtistId__276EDEB3", "Artist", RelationshipMultiplicity.One, typeof(MasterDetailsWithRIAServices.Web.Models.Artist), "Album", RelationshipMultiplicity.Many, typeof(MasterDetailsWithRIAServices.Web.Models.Album))]

namespace MasterDetailsWithRIAServices.Web.Models
{
	public partial class ChinookEntities : ObjectContext
	{
	}
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="ChinookModel", Name="Album")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[MetadataType(typeof(Album.AlbumMetadata))]
	public class Album : EntityObject
	{
		/// <summary>
		/// Only the key and the non-nullable Title are set here. The relationship declares exactly
		/// one Artist per Album, so an artist is expected to be linked before the album is saved.
		/// </summary>
		public static Album CreateAlbum(int albumId, string title)
		{
			Album album = new Album();
			// Assigning through the properties rather than the backing fields means the setters
			// report each change to any tracking context.
			album.AlbumId = albumId;
			album.Title = title;
			return album;
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public int AlbumId
		{
			get
			{
				return _AlbumId;
			}
			set
			{
				// ReportPropertyChanging has to run before the field is overwritten so the tracker
				// can still see the old value; ReportPropertyChanged afterwards marks the property
				// as modified.
				ReportPropertyChanging("AlbumId");
				_AlbumId = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AlbumId");
			}
		}
		private int _AlbumId;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public string Title
		{
			get
			{
				return _Title;
			}
			set
			{
				ReportPropertyChanging("Title");
				// The false argument declares Title non-nullable, so assigning null throws a
				// ConstraintException instead of storing it.
				_Title = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Title");
			}
		}
		private string _Title;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("ChinookModel", "FK__Album__ArtistId__276EDEB3", "Artist")]
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		public Artist Artist
		{
			get
			{
				// Reads the Value of the shared EntityReference; this is null when no Artist is
				// currently related in the reference.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Artist>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Artist").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Artist>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Artist").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Artist> ArtistReference
		{
			get
			{
				// Exposes the reference object itself, which lets a caller work with the
				// relationship, for example by loading it or setting its key, without going
				// through the Artist value.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Artist>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Artist");
			}
			set
			{
				// A null assignment is silently ignored. A non-null reference is installed as this
				// end of the relationship through InitializeRelatedReference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Artist>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Artist", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		internal sealed class AlbumMetadata
		{
			/// <summary>
			/// The private constructor prevents instances from being created. The public fields
			/// exist only so attributes can be placed on names that match Album's properties.
			/// </summary>
			private AlbumMetadata()
			{
			}

			public int AlbumId;
			public Artist Artist;
			public string Title;
		}
	}
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="ChinookModel", Name="Artist")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[MetadataType(typeof(Artist.ArtistMetadata))]
	public class Artist : EntityObject
	{
		public static Artist CreateArtist(int artistId)
		{
			Artist artist = new Artist();
			artist.ArtistId = artistId;
			return artist;
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public int ArtistId
		{
			get
			{
				return _ArtistId;
			}
			set
			{
				ReportPropertyChanging("ArtistId");
				_ArtistId = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ArtistId");
			}
		}
		private int _ArtistId;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				ReportPropertyChanging("Name");
				// The true argument allows Name to hold null, matching IsNullable=true on the
				// property.
				_Name = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Name");
			}
		}
		private string _Name;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("ChinookModel", "FK__Album__ArtistId__276EDEB3", "Album")]
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		public EntityCollection<Album> Album
		{
			get
			{
				// Returns the live related collection for this artist. Adding or removing albums
				// through it changes the relationship itself, not a copy.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Album>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Album");
			}
			set
			{
				// As with Album.ArtistReference, null is ignored, and any other collection is
				// installed through InitializeRelatedCollection.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Album>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Album", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		internal sealed class ArtistMetadata
		{
			private ArtistMetadata()
			{
			}

			/// <summary>
			/// These field names must match Artist's property names, or MetadataType cannot pair
			/// them.
			/// </summary>
			public System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Album> Album;
			public int ArtistId;
			public string Name;
		}
	}
}
