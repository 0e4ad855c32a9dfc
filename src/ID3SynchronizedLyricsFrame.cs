/*
 * Reads and writes a SYLT frame, which holds timed lyric entries. It has an encoding byte, a
 * three-character language, a position-unit byte, a content-type byte and a terminated
 * description, followed by pairs of terminated text and four position bytes. The parsing
 * constructor walks this layout in order, and ParseSynchronizedLyrics decodes the trailing pairs.
 * GetFrameBytes writes the same layout back after sorting the collection. Parse failures are
 * collected in Exceptions rather than thrown.
 */
using System;
using System.IO;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3SynchronizedLyricsFrame : ID3Frame
	{
		/// <summary>
		/// The encoding is used for the description and for every lyric. It is set from byte 0 when
		/// parsing.
		/// </summary>
		private TextEncodingTypes textEncodingType;

		private char[] language;

		private SynchronizedLyricsPositionUnits positionUnit;

		private SynchronizedLyricsContentTypes contentType;

		private string description;

		/// <summary>
		/// Each collection created here is given this frame as its owner.
		/// </summary>
		private SynchronizedLyricCollection synchronizedLyrics;

		private const string FrameIdentifier = "SYLT";

		public ID3SynchronizedLyricsFrame()
		{
			this.language = ID3Helper.EmptyLanguage();
			this.positionUnit = SynchronizedLyricsPositionUnits.Milliseconds;
			this.contentType = SynchronizedLyricsContentTypes.Lyrics;
			this.description = string.Empty;
			this.synchronizedLyrics = new SynchronizedLyricCollection(this);
			this.textEncodingType = TextEncodingTypes.ISO88591;
		}

		public ID3SynchronizedLyricsFrame(TextEncodingTypes textEncodingType)
		{
			this.language = ID3Helper.EmptyLanguage();
			this.positionUnit = SynchronizedLyricsPositionUnits.Milliseconds;
			this.contentType = SynchronizedLyricsContentTypes.Lyrics;
			this.description = string.Empty;
			this.synchronizedLyrics = new SynchronizedLyricCollection(this);
			this.textEncodingType = textEncodingType;
		}

		/// <summary>
		/// Defaults are assigned before the try block, so any field not reached when parsing stops
		/// keeps a usable value.
		/// </summary>
		internal ID3SynchronizedLyricsFrame(byte[] frameContent)
		{
			this.language = ID3Helper.EmptyLanguage();
			this.positionUnit = SynchronizedLyricsPositionUnits.Milliseconds;
			this.contentType = SynchronizedLyricsContentTypes.Lyrics;
			this.description = string.Empty;
			this.synchronizedLyrics = new SynchronizedLyricCollection(this);
			try
			{
				this.TextEncodingType = (TextEncodingTypes)frameContent[0];
				char[] chars = ID3Helper.Latin1Encoding().GetChars(frameContent, 1, 3);
				try
				{
					// An invalid language code is recorded and parsing continues, leaving the
					// empty default language.
					this.Language = ID3Helper.ValidateLanguage(this, chars);
				}
				catch (ID3v2InvalidLanguageCodeFrameException ex)
				{
					Exceptions.Add(ex);
				}
				// This goes through the setter, which rejects position units that are not defined
				// in the enum.
				this.PositionUnit = (SynchronizedLyricsPositionUnits)frameContent[4];
				this.ContentType = (SynchronizedLyricsContentTypes)frameContent[5];
				// The description starts at byte 6, and its end is found with the terminator rule
				// for the frame's encoding.
				int descriptionEnd = ID3Helper.FindTerminator(frameContent, 6, this.textEncodingType);
				this.description = ID3Helper.DecodeString(this, frameContent, 6, checked(descriptionEnd - 6), this.TextEncodingType);
				// Lyric pairs begin right after the description terminator, whose byte length
				// depends on the encoding.
				this.synchronizedLyrics = this.ParseSynchronizedLyrics(frameContent, checked(descriptionEnd + ID3Helper.TerminatorLength(this.TextEncodingType)));
			}
			catch (ID3TagException ex)
			{
				Exceptions.Add(ex);
			}
		}

		/// <summary>
		/// Each entry is decoded up to its terminator, and the four bytes after it are read as the
		/// position. The loop stops once no further terminator is found. Encodings other than
		/// ISO-8859-1 and Unicode have no case here and produce an empty collection. The checked
		/// block makes index overflow throw.
		/// </summary>
		private SynchronizedLyricCollection ParseSynchronizedLyrics(byte[] bBytes, int iSyncLyricsStart)
		{
			checked
			{
				SynchronizedLyricCollection synchronizedLyricCollection = new SynchronizedLyricCollection(this);
				int start = iSyncLyricsStart;
				switch (this.TextEncodingType)
				{
				case TextEncodingTypes.ISO88591:
					while (true)
					{
						int terminatorIndex = Array.IndexOf<byte>(bBytes, ID3Helper.NullByte(), start);
						if (terminatorIndex <= -1)
						{
							break;
						}
						// For "Hi\0" followed by four position bytes, with start at 10, the
						// terminator is found at 12 and the lyric is bytes 10 and 11.
						string lyric = new string(ID3Helper.Latin1Encoding().GetChars(bBytes, start, terminatorIndex - start));
						byte[] positionBytes = ID3Helper.SubArray(bBytes, terminatorIndex + 1, 4);
						int position = ID3Helper.BytesToInt(positionBytes);
						// The next entry starts after one terminator byte and four position bytes.
						// In the example above that is 12 + 5 = 17.
						start = terminatorIndex + 5;
						synchronizedLyricCollection.Add(lyric, position);
					}
					break;
				case TextEncodingTypes.Unicode:
					while (true)
					{
						int terminatorIndex = ID3Helper.FindUnicodeTerminator(bBytes, start);
						if (terminatorIndex <= -1)
						{
							break;
						}
						string lyric = ID3Helper.DecodeUnicodeString(this, bBytes, start, terminatorIndex - start);
						byte[] positionBytes = ID3Helper.SubArray(bBytes, terminatorIndex + 2, 4);
						int position = ID3Helper.BytesToInt(positionBytes);
						// A Unicode terminator is two bytes, so 2 + 4 bytes are skipped to reach
						// the next entry.
						start = terminatorIndex + 6;
						synchronizedLyricCollection.Add(lyric, position);
					}
					break;
				}
				return synchronizedLyricCollection;
			}
		}

		public override string FrameID
		{
			get
			{
				return FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.SynchronizedLyrics;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Synced Lyrics";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Synchronized lyric/text";
			}
		}

		public TextEncodingTypes TextEncodingType
		{
			get
			{
				return this.textEncodingType;
			}
			set
			{
				this.textEncodingType = value;
			}
		}

		public string Language
		{
			get
			{
				string result;
				// The empty-language marker is reported as an empty string, and any other code is
				// returned with its NUL padding trimmed.
				if (new string(this.language) != new string(ID3Helper.EmptyLanguage()))
				{
					result = new string(this.language).Trim('\0');
				}
				else
				{
					result = string.Empty;
				}
				return result;
			}
			set
			{
				// A value of exactly three characters is stored as given, an empty string resets
				// to the empty marker, and any other length throws.
				if (value.Length == 3)
				{
					this.language = value.ToCharArray(0, 3);
				}
				else if (string.IsNullOrEmpty(value))
				{
					this.language = ID3Helper.EmptyLanguage();
				}
				else
				{
					throw new ID3v2InvalidLanguageCodeFrameException(this, value);
				}
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public override bool IsSet
		{
			get
			{
				bool result;
				// Only lyric entries count toward IsSet. A description or language alone does not.
				if (this.synchronizedLyrics.Count > 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// The fields are written in the order the parsing constructor reads them. The language is
		/// padded to three characters before encoding.
		/// </summary>
		internal override byte[] GetFrameBytes()
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
			string language = ID3Helper.PadLanguage(this.Language);
			byte[] languageBytes = ID3Helper.Latin1Encoding().GetBytes(language);
			byte[] descriptionBytes = ID3Helper.EncodeTerminatedString(this, this.description, this.TextEncodingType);
			binaryWriter.Write((byte)this.TextEncodingType);
			binaryWriter.Write(languageBytes);
			binaryWriter.Write((byte)this.positionUnit);
			binaryWriter.Write((byte)this.contentType);
			binaryWriter.Write(descriptionBytes);
			// The public collection is sorted in place, so callers see its new order after
			// serialization.
			this.synchronizedLyrics.Sort();
			foreach (SynchronizedLyric synchronizedLyric in this.synchronizedLyrics)
			{
				// Entries that are not set are left out of the output.
				if (synchronizedLyric.IsSet)
				{
					byte[] lyricBytes = ID3Helper.EncodeTerminatedString(this, synchronizedLyric.Lyric, this.textEncodingType);
					int? position = synchronizedLyric.Position;
					byte[] positionBytes = ID3Helper.IntToBytes(position.Value);
					binaryWriter.Write(lyricBytes);
					binaryWriter.Write(positionBytes);
				}
			}
			// Closing the writer also closes the MemoryStream. ToArray still returns the written
			// bytes afterwards.
			binaryWriter.Close();
			return memoryStream.ToArray();
		}

		public override string ToString()
		{
			return string.Format("Description: '{0}'; TimeStamp Format: '{1}'; Content Type: '{2}'; Lyrics Markers: {3}; Language: '{4}'; Text Encoding: {5}",
				this.description,
				this.positionUnit,
				this.contentType,
				this.synchronizedLyrics.Count,
				this.Language,
				this.TextEncodingType);
		}

		public SynchronizedLyricsPositionUnits PositionUnit
		{
			get
			{
				return this.positionUnit;
			}
			set
			{
				// Only defined enum values are accepted. ContentType below has no such check.
				if (Enum.IsDefined(typeof(SynchronizedLyricsPositionUnits), value))
				{
					this.positionUnit = value;
				}
				else
				{
					throw new ID3SynchronizedLyricsTimeStampUnitException(this, (byte)value);
				}
			}
		}

		public SynchronizedLyricsContentTypes ContentType
		{
			get
			{
				return this.contentType;
			}
			set
			{
				this.contentType = value;
			}
		}

		public SynchronizedLyricCollection SynchronizedLyrics
		{
			get
			{
				return this.synchronizedLyrics;
			}
			// A collection assigned here is used as it is, and its owner is not changed.
			set
			{
				this.synchronizedLyrics = value;
			}
		}
	}
}
