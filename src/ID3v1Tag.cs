/*
 * Reads and writes the fixed 128-byte ID3v1 block at the end of an audio file. The constructor
 * seeks to the last 128 bytes and checks for "TAG". It then parses each fixed-width field,
 * recording year and genre problems in Exceptions instead of throwing, and looks for a Lyrics3v2
 * footer just before the block. Property setters enforce the field widths and the rule that a
 * track number needs comments of 28 characters or fewer. Write overwrites the block, appends a new
 * one, or truncates it when no field holds data.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3v1Tag : MetaData, ITag
	{
		private const int ID3v1_FRAME_SIZE = 128;
		private const byte LYRICS200_SIGNATURE_LENGTH = 9;
		private const byte NULL_BYTE = 0;

		private string m_Artist = string.Empty;
		private string m_Title = string.Empty;
		private string m_Album = string.Empty;
		private Nullable<short> m_Year;
		private string m_Comments = string.Empty;
		/// <summary>
		/// A new or cleared tag carries the unknown genre, which TagHasData treats as no data.
		/// </summary>
		private byte m_Genre = GenreInfoCollection.UnknownID3v1GenreNum;
		private Nullable<byte> m_TrackNum;
		private bool m_ExistsInFile;
		private bool m_HasLyrics3v2;
		private int m_Lyrics3v2Size;
		/// <summary>
		/// Collects problems found while parsing so a damaged tag still loads.
		/// </summary>
		private ID3TagExceptionCollection m_Exceptions = new ID3TagExceptionCollection();
		private string m_FileName;
		private System.Text.Encoding _Encoding = System.Text.Encoding.ASCII;

		/// <summary>
		/// The reader's position is irrelevant because the constructor seeks explicitly; m_FileName
		/// is kept for Write, which reopens the file by name.
		/// </summary>
		internal ID3v1Tag(BinaryReader reader, string fileName)
			: base()
		{
			m_FileName = fileName;
			long fileSizeBytes = reader.BaseStream.Length;
			string id3v1Tag;
			string artist;
			string title;
			string album;
			string year;
			string comments;
			Nullable<short> yearValue = null;

			// A file shorter than 128 bytes cannot hold the block, so every field keeps its
			// default.
			if (fileSizeBytes < ID3v1_FRAME_SIZE)
			{
				m_ExistsInFile = false;
				return;
			}
			reader.BaseStream.Position = fileSizeBytes - ID3v1_FRAME_SIZE;

			// ReadChars counts characters in the reader's encoding, so the fixed offsets below
			// hold only when each character is one byte.
			id3v1Tag = new string(reader.ReadChars(3));
			if (id3v1Tag != "TAG")
			{
				m_ExistsInFile = false;
				return;
			}
			m_ExistsInFile = true;

			title = new string(reader.ReadChars(30));
			m_Title = RemoveNulls(title);

			artist = new string(reader.ReadChars(30));
			m_Artist = RemoveNulls(artist);

			album = new string(reader.ReadChars(30));
			m_Album = RemoveNulls(album);

			year = new string(reader.ReadChars(4));
			// The year is trimmed and cut at the first NUL, then parsed; a parse failure is
			// recorded and leaves yearValue null.
			year = RemoveNulls(year.Trim());
			try
			{
				yearValue = ID3Helper.ParseNullableShort(year);
			}
			catch (FormatException)
			{
				m_Exceptions.Add(new ID3YearFormatException(
					this, year));
			}
			catch (OverflowException)
			{
				m_Exceptions.Add(new ID3YearFormatException(
					this, year));
			}
			// The Year setter may still reject a value that parsed, and that rejection is recorded
			// too.
			try
			{
				this.Year = yearValue;
			}
			catch (ID3YearFormatException ex)
			{
				m_Exceptions.Add(ex);
			}

			comments = new string(reader.ReadChars(30));

			// When character 28 of the comment is NUL, the field uses the ID3v1.1 layout: 28
			// comment characters, a NUL, and a track byte. For example, "Nice" padded with NULs
			// and a last byte of 5 gives Comments "Nice" and TrackNum 5. m_Comments is set before
			// TrackNum, so the setter's 28-character limit is met, and a track byte of 0 becomes
			// null.
			if (comments.Substring(28, 1) != "\0")
			{
				m_Comments = RemoveNulls(comments);
			}
			else
			{
				m_Comments = RemoveNulls(comments.Substring(0, 28));

				this.TrackNum = ID3Helper.Latin1Encoding().GetBytes(comments.Substring(29))[0];
			}

			// The genre byte is kept even when it is invalid; only an exception is recorded.
			byte genre = reader.ReadByte();
			m_Genre = genre;
			if (!GenreInfoCollection.IsValidGenre(genre))
			{
				m_Exceptions.Add(new ID3InvalidGenreException(this, genre));
			}

			//look for the Lyrics3v2 footer
			reader.BaseStream.Position = fileSizeBytes - ID3v1_FRAME_SIZE - LYRICS200_SIGNATURE_LENGTH;
			// Reads the 9 characters immediately before the ID3v1 block to test for the Lyrics3v2
			// end signature.
			string signature = new string(reader.ReadChars(LYRICS200_SIGNATURE_LENGTH));
			
			m_HasLyrics3v2 = (signature == "LYRICS200");
			if (m_HasLyrics3v2)
			{
				// The 6-character decimal size sits just before the signature.
				reader.BaseStream.Position = fileSizeBytes - ID3v1_FRAME_SIZE - LYRICS200_SIGNATURE_LENGTH - 6;
				string lyrics3v2SizeStr = new string(reader.ReadChars(6));
				m_Lyrics3v2Size = Conversions.ToInteger(lyrics3v2SizeStr);
			}

		}
		
		/// <summary>
		/// Returns the bytes at the end of the file occupied by the ID3v1 block, plus the Lyrics3v2
		/// size and its 15-byte trailer (6 size digits and 9 signature characters) when one was
		/// found. For example, a size of 1000 gives 128 + 1015 = 1143, and no tag gives 0.
		/// </summary>
		internal int GetLyrics3v2Size()
		{
			if (m_ExistsInFile)
			{
				int len = ID3v1_FRAME_SIZE;
				if (m_HasLyrics3v2)
				{
					len += (m_Lyrics3v2Size + 15);
				}
				return len;
			}
			return 0;
		}
		public bool Lyrics3v2WasFound
		{
			get { return m_HasLyrics3v2; }
		}
		#region "Properties"
		/// <summary>
		/// The value is trimmed before the 30-character limit is checked, so surrounding spaces
		/// never count.
		/// </summary>
		public string Album
		{
			get { return m_Album; }
			set
			{
				if (Strings.Trim(value).Length > 30)
				{
					throw new ID3v1AlbumTooLongException(this, value);
				}
				m_Album = Strings.Trim(value);
			}
		}
		public string Artist
		{
			get { return m_Artist; }
			set
			{
				if (Strings.Trim(value).Length > 30)
				{
					throw new ID3v1ArtistTooLongException(this, value);
				}
				else
				{
					m_Artist = Strings.Trim(value);
				}
			}
		}
		/// <summary>
		/// Any byte is accepted without validation; use SetGenre to go through a name lookup.
		/// </summary>
		public byte Genre
		{
			get { return m_Genre; }
			set
			{
				m_Genre = value;
			}
		}
		public string Title
		{
			get { return m_Title; }
			set
			{
				if (Strings.Trim(value).Length > 30)
				{
					throw new ID3v1TitleTooLongException(this, value);
				}
				else
				{
					m_Title = Strings.Trim(value);
				}
			}
		}
		/// <summary>
		/// Allowed only while the comments fit in 28 characters; otherwise even setting null
		/// throws. Both null and 0 clear the track number.
		/// </summary>
		public Nullable<byte> TrackNum
		{
			get { return m_TrackNum; }
			set {
				if (m_Comments.Length <= 28)
				{
					if (!value.HasValue)
					{
						m_TrackNum = null;
					}
					else
					{
						if (value > 0)
						{
							m_TrackNum = value;
						}
						else
						{
							m_TrackNum = null;
						}
					}
				}
				else
				{
					throw new ID3v1TrackNumberConflictWithCommentsException(this, m_Comments.Length);
				}
			}
		}
		/// <summary>
		/// A value is trimmed, limited to 30 characters, and limited to 28 while a track number is
		/// set; a null value fails at Trim.
		/// </summary>
		public string Comments
		{
			get { return m_Comments; }
			set
			{
				value = value.Trim();
				if (value.Length > 30)
				{
					throw new ID3v1CommentsTooLong30Exception(this, value);
				}
				if (m_TrackNum.HasValue)
				{
					if (value.Length > 28)
					{
						throw new ID3v1CommentsTooLong28Exception(this, value);
					}
				}
				m_Comments = value;
			}
		}
		/// <summary>
		/// Validation is delegated to ID3Helper.CanConvertToID3v1Year.
		/// </summary>
		public Nullable<short> Year
		{
			get { return m_Year; }
			set
			{
				if (ID3Helper.CanConvertToID3v1Year(value))
				{
					m_Year = value;
				}
				else
				{
					throw new ID3YearFormatException(this, value);
				}
			}
		}
		/// <summary>
		/// Resets only the in-memory fields, leaving ExistsInFile, the Lyrics3v2 data and
		/// Exceptions untouched; a later Write then truncates the block because TagHasData returns
		/// false.
		/// </summary>
		public void Clear()
		{
			m_Album = string.Empty;
			m_Artist = string.Empty;
			m_Comments = string.Empty;
			m_Genre = GenreInfoCollection.UnknownID3v1GenreNum;
			m_Title = string.Empty;
			m_TrackNum = null;
			m_Year = null;
		}
		public bool ExistsInFile
		{
			get { return m_ExistsInFile; }
		}
		#endregion

		#region "Helper Methods"
		/// <summary>
		/// Returns true as soon as any field differs from its cleared value.
		/// </summary>
		private bool TagHasData()
		{
			if (!string.IsNullOrEmpty(m_Artist))
			{
				return true;
			}
			if (!string.IsNullOrEmpty(m_Title))
			{
				return true;
			}
			if (!string.IsNullOrEmpty(m_Album))
			{
				return true;
			}
			if (m_TrackNum.HasValue)
			{
				return true;
			}
			if (m_Year.HasValue)
			{
				return true;
			}
			if (!string.IsNullOrEmpty(m_Comments))
			{
				return true;
			}
			// if the genre is other than the "unknown" type, there is data
			if (m_Genre != GenreInfoCollection.UnknownID3v1GenreNum)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Opens the file by name on each call, so it must not be held open elsewhere.
		/// </summary>
		internal virtual void Write()
		{
			System.IO.FileStream stream;
			BinaryWriter writer;
			if (TagHasData())
			{
				stream = new System.IO.FileStream(m_FileName, FileMode.Open, FileAccess.ReadWrite);
				writer = new BinaryWriter(stream, ID3Helper.Latin1Encoding());

				// An existing block is overwritten in place; otherwise the new block is appended
				// at the end.
				if (m_ExistsInFile)
				{
					writer.BaseStream.Position =
						writer.BaseStream.Length - ID3v1_FRAME_SIZE;
				}
				else
				{
					writer.BaseStream.Position = writer.BaseStream.Length;
				}
				writer.Write(new byte[] { (byte)'T', (byte)'A', (byte)'G' });
				writer.Write(ID3Helper.Latin1Encoding().GetBytes(m_Title.PadRight(30, '\0')));
				writer.Write(ID3Helper.Latin1Encoding().GetBytes(m_Artist.PadRight(30, '\0')));
				writer.Write(ID3Helper.Latin1Encoding().GetBytes(m_Album.PadRight(30, '\0')));
				// A null year prints as an empty string, which pads to four NUL bytes.
				writer.Write(ID3Helper.Latin1Encoding().GetBytes(m_Year.ToString().PadRight(4, '\0')));
				// With a track number, the ID3v1.1 layout is written as 28 comment bytes, a NUL
				// and the track byte, matching what the constructor parses.
				if (m_TrackNum.HasValue)
				{
					writer.Write(ID3Helper.Latin1Encoding().GetBytes(m_Comments.PadRight(28, '\0')));
					writer.Write(NULL_BYTE);
					writer.Write(m_TrackNum.Value);
				}
				else
				{
					writer.Write(ID3Helper.Latin1Encoding().GetBytes(m_Comments.PadRight(30, '\0')));
				}
				writer.Write(m_Genre);
				writer.Close();
				stream.Close();
				// Updated so a second Write overwrites the block instead of appending another.
				m_ExistsInFile = true;
			}
			else
			{
				// With no data left, only the 128-byte block is cut off; any Lyrics3v2 data before
				// it stays in the file.
				if (m_ExistsInFile)
				{
					stream = new System.IO.FileStream(m_FileName, FileMode.Open, FileAccess.ReadWrite);
					// chop of ID3v1
					stream.SetLength(stream.Length - ID3v1_FRAME_SIZE);
					stream.Close();
					m_ExistsInFile = false;
				}
			}
		}
		void ITag.Write()
		{
			this.Write();
		}
		/// <summary>
		/// Cuts at the first NUL, so "Abc\0\0x" becomes "Abc".
		/// </summary>
		private static string RemoveNulls(string s)
		{
			int nullIndex = s.IndexOf('\0');
			if (nullIndex > -1)
			{
				return s.Substring(0, nullIndex);
			}
			else
			{
				return s;
			}
		}
		#endregion

		#region "ID3v1Tag_Genre"
		public string GenreName
		{
			get { return GenreInfoCollection.GetGenreName(m_Genre); }
		}
		public ID3TagExceptionCollection Exceptions
		{
			get { return m_Exceptions; }
		}
		/// <summary>
		/// Null or empty selects the unknown genre; any other name must be found by IndexOfName,
		/// and its index is cast to a byte.
		/// </summary>
		public void SetGenre(string genreName)
		{
			if (string.IsNullOrEmpty(genreName))
			{
				m_Genre = GenreInfoCollection.UnknownID3v1GenreNum;
			}
			else
			{
				int index = GenreInfoCollection.IndexOfName(genreName);
				if (index > -1)
				{
					m_Genre = (byte)index;
				}
				else
				{
					throw new ID3v1InvalidGenreStringException(this, genreName);
				}
			}
		}
		#endregion

		#region "ID3v1Tag_StringConvertFunctions"
		/// <summary>
		/// Parse failures become ID3YearFormatException, and the Year setter's own rejection
		/// propagates unchanged.
		/// </summary>
		public void SetYear(string yearText)
		{
			try
			{
				this.Year=ID3Helper.ParseNullableShort(yearText);
			}
			catch (FormatException)
			{
				throw new ID3YearFormatException(this, yearText);
			}
			catch (OverflowException)
			{
				throw new ID3YearFormatException(this, yearText);
			}
		}
		/// <summary>
		/// Parse failures become ID3v1TrackNumFormatException; "0" clears the track number, and a
		/// comments conflict still throws from the setter.
		/// </summary>
		public void SetTrackNum(string trackNumText)
		{
			try
			{
				this.TrackNum = ID3Helper.ParseNullableByte(trackNumText);
			}
			catch (FormatException)
			{
				throw new ID3v1TrackNumFormatException(this, trackNumText);
			}
			catch (OverflowException)
			{
				throw new ID3v1TrackNumFormatException(this, trackNumText);
			}
		}
		#endregion
	}
}
