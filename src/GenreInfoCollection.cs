using System;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// The ID3v1 genre list (0 to 79, then Winamp's 80 to 125); a genre byte of 255 means no genre.
	/// </summary>
	public static class GenreInfoCollection
	{
		public const byte UnknownID3v1GenreNum = 255;

		private static readonly string[] s_genreNames = {
			"Blues", "Classic Rock", "Country", "Dance", "Disco", "Funk", "Grunge", "Hip-Hop",
			"Jazz", "Metal", "New Age", "Oldies", "Other", "Pop", "R&B", "Rap", "Reggae", "Rock",
			"Techno", "Industrial", "Alternative", "Ska", "Death Metal", "Pranks", "Soundtrack",
			"Euro-Techno", "Ambient", "Trip-Hop", "Vocal", "Jazz+Funk", "Fusion", "Trance",
			"Classical", "Instrumental", "Acid", "House", "Game", "Sound Clip", "Gospel", "Noise",
			"AlternRock", "Bass", "Soul", "Punk", "Space", "Meditative", "Instrumental Pop",
			"Instrumental Rock", "Ethnic", "Gothic", "Darkwave", "Techno-Industrial", "Electronic",
			"Pop-Folk", "Eurodance", "Dream", "Southern Rock", "Comedy", "Cult", "Gangsta", "Top 40",
			"Christian Rap", "Pop/Funk", "Jungle", "Native American", "Cabaret", "New Wave",
			"Psychadelic", "Rave", "Showtunes", "Trailer", "Lo-Fi", "Tribal", "Acid Punk",
			"Acid Jazz", "Polka", "Retro", "Musical", "Rock & Roll", "Hard Rock", "Folk", "Folk-Rock",
			"National Folk", "Swing", "Fast Fusion", "Bebob", "Latin", "Revival", "Celtic",
			"Bluegrass", "Avantgarde", "Gothic Rock", "Progressive Rock", "Psychedelic Rock",
			"Symphonic Rock", "Slow Rock", "Big Band", "Chorus", "Easy Listening", "Acoustic",
			"Humour", "Speech", "Chanson", "Opera", "Chamber Music", "Sonata", "Symphony",
			"Booty Bass", "Primus", "Porn Groove", "Satire", "Slow Jam", "Club", "Tango", "Samba",
			"Folklore", "Ballad", "Power Ballad", "Rhythmic Soul", "Freestyle", "Duet", "Punk Rock",
			"Drum Solo", "A capella", "Euro-House", "Dance Hall"
		};

		/// <summary>True for a listed genre and for the "no genre" byte.</summary>
		public static bool IsValidGenre(byte genreNum)
		{
			return genreNum < s_genreNames.Length || genreNum == UnknownID3v1GenreNum;
		}

		/// <summary>The genre's name; "" for the "no genre" byte or a number not listed.</summary>
		public static string GetGenreName(byte genreNum)
		{
			return genreNum < s_genreNames.Length ? s_genreNames[genreNum] : string.Empty;
		}

		/// <summary>The number of the genre with that name, whatever its case; -1 when absent.</summary>
		public static int IndexOfName(string genreName)
		{
			return Array.FindIndex(s_genreNames, name => string.Equals(name, genreName, StringComparison.OrdinalIgnoreCase));
		}
	}
}
