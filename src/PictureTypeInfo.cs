/*
 * Each PictureTypeInfo pairs a PictureTypes value with a display name, and
 * PictureTypeInfoCollection holds a fixed set of these pairs, built once in its constructor and
 * read by position.
 */
using System.Collections;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class PictureTypeInfo 
	{
		internal PictureTypeInfo(PictureTypes pictureType, string pictureTypeName)
		{
			m_pictureType = pictureType;
			m_pictureTypeName = pictureTypeName;
		}

		public PictureTypes PictureType
		{
			get
			{
				return m_pictureType;
			}
		}

		public string PictureTypeName
		{
			get
			{
				return m_pictureTypeName;
			}
		}

		#region Fields
		PictureTypes m_pictureType;
		string m_pictureTypeName;
		#endregion
		
	}

	/// <summary>
	/// Entries live in CollectionBase's list, so the typed indexer only casts; the class adds no
	/// Add, though the base Clear and RemoveAt remain public.
	/// </summary>
	public class PictureTypeInfoCollection: CollectionBase
	{
		internal PictureTypeInfoCollection()
		{
			IList innerList = base.List;
			// Positions follow this Add order: 21 entries, index 0 for BrightColouredFish through
			// index 20 for RecordingLocation.
			innerList.Add(new PictureTypeInfo(PictureTypes.BrightColouredFish, "A bright coloured fish"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Artist, "Artist/performer"));
			innerList.Add(new PictureTypeInfo(PictureTypes.BandLogo, "Band/artist logotype"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Band, "Band/Orchestra"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Composer, "Composer"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Conductor, "Conductor")); 
			innerList.Add(new PictureTypeInfo(PictureTypes.CoverFront, "Cover (front)"));
			innerList.Add(new PictureTypeInfo(PictureTypes.CoverBack, "Cover (back)"));			
			innerList.Add(new PictureTypeInfo(PictureTypes.DuringRecording, "During recording")); 
			innerList.Add(new PictureTypeInfo(PictureTypes.DuringPerformance, "During performance"));
			innerList.Add(new PictureTypeInfo(PictureTypes.FileIcon, "File Icon (32x32 pixel PNG only)"));
			innerList.Add(new PictureTypeInfo(PictureTypes.OtherFileIcon, "File Icon (Other)"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Illustration, "Illustration")); 
			innerList.Add(new PictureTypeInfo(PictureTypes.LeadArtist, "Lead artist/lead performer/soloist"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Leaflet, "Leaflet page"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Lyricist, "Lyricist/text writer"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Media, "Media (e.g. lable side of CD)"));
			innerList.Add(new PictureTypeInfo(PictureTypes.VideoScreenCapture, "Movie/video screen capture"));
			innerList.Add(new PictureTypeInfo(PictureTypes.Other, "Other"));
			innerList.Add(new PictureTypeInfo(PictureTypes.PublisherLogo, "Publisher/Studio logotype"));
			innerList.Add(new PictureTypeInfo(PictureTypes.RecordingLocation, "Recording Location"));
			// This only drops the local reference; the entries stay in base.List.
			innerList = null;
		}		

		public PictureTypeInfo this[int index]
		{
			get
			{
				// An index outside 0-20 throws from the underlying list.
				return (PictureTypeInfo)this.List[index];
			}
		}
	}

}
