using System;
using System.Collections;
using System.IO;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>Thrown when a track number is not a valid track number (i.e. between 1 and 32,767).</summary>
	public class ID3TrackNumFormatException : ID3FieldValueFormatException
	{
		/// <summary>
		/// Both constructors below share this range text, so the ID3v1 and ID3v2 errors describe
		/// the same allowed values.
		/// </summary>
		const string strConstTrackNumberRange = "Either blank or a number between 1 and 32,767";

		protected internal ID3TrackNumFormatException(ID3v1Tag parent, string trackNumText) : base(parent, "Track Number", trackNumText, ID3TrackNumFormatException.strConstTrackNumberRange) {}
		protected internal ID3TrackNumFormatException(ID3TrackNumFrame parent, string trackNumText) : base(parent, "Track Number", trackNumText, ID3TrackNumFormatException.strConstTrackNumberRange) {}
	}

	/// <summary>
	/// The base class for exceptions thrown when a field holds a value that is not a valid enumeration value.
	/// </summary>
	public abstract class ID3FieldValueInvalidException : ID3FieldException
	{
        protected ID3FieldValueInvalidException(ID3Frame parent, string fieldName, int fieldValue, 
            string enumName) : base(parent, GetExceptionMessage(fieldName, fieldValue, enumName), ID3ExceptionLevels.Error)
		{

		}

		private static string GetExceptionMessage(string fieldDescription, int fieldValue, string enumName)
		{
			// With a value of 7, the message reads: The Synchronized Lyrics TimeStamp Unit value
			// ('7') is not a valid 'SynchronizedLyricsPositionUnits' enumeration value.
			return string.Format("The {0} value ('{1}') is not a valid '{2}' enumeration value.", fieldDescription, fieldValue, enumName);
		}

	}

	/// <summary>
	/// This exception is thrown when a user tries to assign an invalid Synchronized TimeStamp Unit to 
	/// their Synchronized Lyrics frame.
	/// </summary>
    public class ID3SynchronizedLyricsTimeStampUnitException : ID3FieldValueInvalidException
		
	{
		/// <summary>
		/// typeof(...).Name gives the enum name without its namespace, and that name is what
		/// appears in the message.
		/// </summary>
		protected internal ID3SynchronizedLyricsTimeStampUnitException(ID3SynchronizedLyricsFrame parent, int value)
            : base(parent, "Synchronized Lyrics TimeStamp Unit", value, typeof(SynchronizedLyricsPositionUnits).Name)
		{

		}

	}

	/// <summary>
	/// This frame is thrown when the language code is not blank or does not contain exactly three lowercase
	/// letters.
	/// </summary>
	public class ID3v2InvalidLanguageCodeFrameException : ID3FieldException
	{
		/// <summary>Thrown when trying to save a frame with an invalid language code.</summary>
		protected internal ID3v2InvalidLanguageCodeFrameException(ID3Frame parent, string languageCode) : base(parent, string.Format("The language code '{0}' is not valid.  It must be either blank or three lowercase letters.", languageCode.Replace("\0", "{NullChar}")), ID3ExceptionLevels.Warning)
		{

		}
	}

	/// <summary>
	/// This exception is thrown when the Extended Header is corrupt and the ID3v2 tag cannot be read.
	/// </summary>
	public class ID3v2ExtendedHeaderException : ID3v2TagException
	{
		protected internal ID3v2ExtendedHeaderException() : base("The Extended Header (or at least the bytes that were supposed to be the Extended Header) is corrupt.  The ID3v2 tag cannot be read.", ID3ExceptionLevels.Error)
		{

		}
	}

	/// <summary>Contains the name of the album/movie/show that the song was taken from.</summary>
	public class ID3AlbumFrame : ID3TextEncodingFrame
	{
		const string strConstFrameId = "TALB";

		internal ID3AlbumFrame(byte[] frameBytes) : base(frameBytes) {}
		public ID3AlbumFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {}
		/// <summary>
		/// A frame built from a string always starts with ISO-Latin1 encoding. Use the
		/// TextEncodingTypes constructor when another encoding is needed.
		/// </summary>
		public ID3AlbumFrame(string album) : base(TextEncodingTypes.ISO88591)
		{
			Text = album;
		}

		public override string FrameID
		{
			get { return ID3AlbumFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.Album; }
		}

		public override string FrameName
		{
			get { return "Album"; }
		}

		public override string FrameDescription
		{
			get { return "Album/Movie/Show title"; }
		}

		/// <summary>Gets and sets the name of the album/movie/show that the track is from.</summary>
		public string Album
		{
			get { return Text; }
			set { Text = value; }
		}

	}

	/// <summary>
	/// The base class for all ID3v2.3 frame classes that are friendly to changing the text encoding
	/// type (ISO-Latin1 ASCII to Unicode).
	/// </summary>
	public abstract class ID3TextEncodingFrame : ID3TextFrame
	{
		private TextEncodingTypes _textEncodingType;

		protected ID3TextEncodingFrame(TextEncodingTypes textEncodingType)
		{
			_textEncodingType = textEncodingType;

		}

		protected ID3TextEncodingFrame(byte[] frameBytes)
		{
			// Byte 0 is the encoding and the text starts at byte 1. A frame of 0 or 1 bytes
			// therefore has no text, gets empty Text and records ID3v2EmptyFrameDataException
			// instead of throwing.
			if (frameBytes.Length > 1)
			{
				TextEncodingTypes textEncodingType = (TextEncodingTypes)frameBytes[0];
				// The encoding read from the file is stored before decoding. A re-save therefore
				// writes the same encoding byte even if decoding fails or falls back below.
				TextEncodingType = textEncodingType;

				string txt;

				try
				{
					txt = ID3Helper.DecodeString(this, frameBytes, 1, textEncodingType);
				}
				catch (ID3v2InvalidUnicodeByteOrderException ex)
				{
					// Byte-order errors are recorded instead of thrown, so the tag keeps loading
					// and this frame just gets empty text.
					Exceptions.Add(ex);
					txt = string.Empty;
				}
				catch (ID3v2UnsupportedUnicodeByteOrderException ex)
				{
					Exceptions.Add(ex);
					txt = string.Empty;
				}
				catch (ID3v2InvalidTextEncodingException ex)
				{
                    // We don't want to just pass in "textEncodingType"
                    // because this may still be undecodable.  The only
                    // reason we got this exception is because of the
                    // text encoding type.
					Exceptions.Add(ex);
					// The retry reads the same bytes as ISO-Latin1, so some text is still
					// recovered from a frame whose encoding byte is not valid.
					txt = ID3Helper.DecodeString(this, frameBytes, 1, TextEncodingTypes.ISO88591);
				}

				// Trailing NUL terminators and padding are removed, so the stored text does not
				// end in '\0' characters.
				Text = txt.TrimEnd('\0');
			}
			else
			{
				Text = string.Empty;
                Exceptions.Add(new ID3v2EmptyFrameDataException(this));
			}
		}

		public TextEncodingTypes TextEncodingType
		{
			get { return _textEncodingType; }
			set { _textEncodingType = value; }
		}

		public override string ToString()
		{
			return string.Format("{0}: '{1}'; Text Encoding: '{2}'", this.FrameName, this.Text, _textEncodingType.ToString());
		}

		internal override byte[] GetFrameBytes()
		{
			MemoryStream frameStream = new MemoryStream();
			BinaryWriter frameWriter = new BinaryWriter(frameStream);

			// The written layout mirrors the constructor: one encoding byte, then the text bytes
			// in that encoding.
			byte[] txtBytes = ID3Helper.EncodeString(this, Text, TextEncodingType);

			frameWriter.Write((byte)TextEncodingType);
			frameWriter.Write(txtBytes);

			return frameStream.ToArray();
		}

	}

	/// <summary>Contains the name of the artist or lead performer.</summary>
	public class ID3ArtistFrame : ID3TextEncodingFrame
	{
		const string strConstFrameId = "TPE1";

		internal ID3ArtistFrame(byte[] frameBytes) : base(frameBytes) {}
		public ID3ArtistFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {}
		public ID3ArtistFrame(string artist) : base(TextEncodingTypes.ISO88591)
		{
			Text = artist;
		}

		public override string FrameID
		{
			get { return ID3ArtistFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.Artist; }
		}

		public override string FrameName
		{
			get { return "Artist"; }
		}

		public override string FrameDescription
		{
			get { return "Artist/Lead performer(s)/Soloist(s)"; }
		}

		/// <summary>Gets or sets the name of the contributing artists.</summary>
		public string Artist
		{
			get { return Text; }
			set { Text = value; }
		}
	}

	/// <summary>Contains the audio encryption frame.</summary>
	public class ID3AudioEncryptionFrame : ID3UnableToDecodeYetFrame
	{
		const string strConstFrameId = "AENC";

		internal ID3AudioEncryptionFrame(byte[] frameBytes) : base(frameBytes) {}

		public override string FrameID
		{
			get { return ID3AudioEncryptionFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.AudioEncryption; }
		}

		public override string FrameName
		{
			get { return "Audio Crypto"; }
		}

		public override string FrameDescription
		{
			get { return "Audio encryption"; }
		}
	}

	/// <summary>This class is used when a frame is not supported and will not be able to 
	/// be decoded by UltraID3Lib.
	/// </summary>
    /// <remarks>
    /// <para>The first frame listed here is the Audio Encryption Frame (AENC).  I can get the frame to 
    /// load, but I do not know how it is encoded, so I cannot decode it.</para>
    /// </remarks>
    public abstract class ID3UnableToDecodeYetFrame : ID3Frame
	{
		private byte[] _frameBytes;

		/// <summary>
		/// The raw bytes are kept so that the frame is written back exactly as it was read, even
		/// though its contents are never decoded.
		/// </summary>
		internal ID3UnableToDecodeYetFrame(byte[] frameBytes)
		{
			_frameBytes = frameBytes;

            // Add an exception saying that this cannot be decoded yet.
			Exceptions.Add(new ID3v2UnableToDecodeFrameYetException(this));
		}

		internal override byte[] GetFrameBytes()
		{
			return _frameBytes;
		}

		public override string ToString()
		{
			return string.Format("Frame ID: {0}; Size: {1}", FrameID, _frameBytes.Length);
		}

		public override string FrameName
		{
			get { return "Undecodable"; }
		}

		public override string FrameDescription
		{
			get { return "This frame cannot be decoded by UltraID3Lib"; }
		}

		public override bool IsSet
		{
			// A frame with no bytes counts as not set.
			get { return _frameBytes.Length > 0; }
		}
	}

	/// <summary>Contains the name of the band or orchestra.</summary>
	public class ID3BandFrame : ID3TextEncodingFrame
	{
		const string strConstFrameId = "TPE2";

		internal ID3BandFrame(byte[] frameBytes) : base(frameBytes) {}
		public ID3BandFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {}
		public ID3BandFrame(string band) : base(TextEncodingTypes.ISO88591)
		{
			Text = band;
		}

		public override string FrameID
		{
			get { return ID3BandFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.Band; }
		}

		public override string FrameName
		{
			get { return "Band"; }
		}

		public override string FrameDescription
		{
			get { return "Band/orchestra/accompaniment"; }
		}

		/// <summary>Gets and sets the name of the band or orchestra.</summary>
		public string Band
		{
			get { return Text; }
			set { Text = value; }
		}

	}

	/// <summary>Contains the number of beats per minute in the main part of the audio.</summary>
	public class ID3BeatsPerMinuteFrame : ID3TextEncodingFrame
	{
		const string strConstFrameId = "TBPM";

		private long? _beatsPerMinute;

		internal ID3BeatsPerMinuteFrame(byte[] frameBytes) : base(frameBytes)
		{
			// The text is trimmed before parsing, so " 120 " gives 120.
			this.Text = this.Text.Trim();
            long beatsPerMinute = 0;

			try
			{
				// If parsing fails, beatsPerMinute stays 0. The setter below then rejects the 0 as
				// well, so text such as "abc" records two exceptions and BeatsPerMinute stays null.
				beatsPerMinute = long.Parse(this.Text);
			}
			catch (FormatException)
            {
               Exceptions.Add(new ID3v2BeatsPerMinuteFormatException(this, this.Text));
			}
			catch (OverflowException)
			{
				Exceptions.Add(new ID3v2BeatsPerMinuteFormatException(this, this.Text));
			}

			try
			{
				// When the setter throws, it does so before Text is assigned, so the original text
				// from the file is kept.
				this.BeatsPerMinute = beatsPerMinute;
			}
			catch (ID3v2BeatsPerMinuteFormatException ex)
			{
				Exceptions.Add(ex);
			}

		}

		public ID3BeatsPerMinuteFrame() : base(TextEncodingTypes.ISO88591) {}

		public ID3BeatsPerMinuteFrame(long beatsPerMinute) : base(TextEncodingTypes.ISO88591)
		{
			this.BeatsPerMinute = beatsPerMinute;
		}

		public override string FrameID
		{
			get { return ID3BeatsPerMinuteFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.BeatsPerMinute; }
		}

		public override string FrameName
		{
			get { return "Beats Per Minute"; }
		}

		public override string FrameDescription
		{
			get { return "The number of beats per minute"; }
		}

        /// <summary>Gets or sets the number of beats per minute.</summary>
        public long? BeatsPerMinute
        {
            get
            {
                return _beatsPerMinute;
            }
            set
            {
                if (value.HasValue)
                {
                    // Only positive values are accepted. Zero and negative values throw and leave
                    // the frame unchanged.
                    if (value.Value <= 0)
                        throw new ID3v2BeatsPerMinuteFormatException(this, value.Value);

                    _beatsPerMinute = value;
                    // Text holds the decimal form of the value, so 128 is written as "128".
                    Text = value.ToString();
                }
                else
                {
                    _beatsPerMinute = null;
                    Text = string.Empty;
                }
            }
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}; Text Encoding: '{2}'", this.FrameName, Text, TextEncodingType);
        }
    }


	/// <summary>Contains all comments about the track.</summary>
	public class ID3CommentsFrame : ID3TextEncodingLangDescFrame
	{
		const string strConstFrameId = "COMM";

		internal ID3CommentsFrame(byte[] frameBytes) : base(frameBytes) {}
		public ID3CommentsFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {}
		public ID3CommentsFrame(string comments, string description, TextEncodingTypes textEncodingType) 
            : base(textEncodingType)
		{
			Text = comments;
			Description = description;
		}

		public override string FrameID
		{
			get { return ID3CommentsFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.Comments; }
		}

		public override string FrameName
		{
			get { return "Comments"; }
		}

		public override string FrameDescription
		{
			get { return "Comments"; }
		}

		/// <summary>Gets or sets comments about the track (or other tracks).</summary>
		public string Comments
		{
			get { return Text; }
			set { Text = value; }
		}

	}

	public abstract class ID3TextEncodingLangDescFrame : ID3TextEncodingLangFrame
	{
		private string _description = string.Empty;

		internal ID3TextEncodingLangDescFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
			_description = string.Empty;
		}

		/// <summary>
		/// The ISO-Latin1 passed to the base is only a placeholder, because the real encoding is
		/// read from byte 0 below. The layout is: byte 0 encoding, bytes 1-3 language code, then a
		/// terminated description followed by the text.
		/// </summary>
		internal ID3TextEncodingLangDescFrame(byte[] frameBytes) : base(TextEncodingTypes.ISO88591)
		{
			try
			{
				TextEncodingTypes txtEncType = (TextEncodingTypes)frameBytes[0];
				TextEncodingType = txtEncType;

				char[] lang = ID3Helper.Latin1Encoding().GetChars(frameBytes, 1, 3);
				string txtLang;
				try
				{
					txtLang = ID3Helper.ValidateLanguage(this, lang);
				}
				catch (ID3v2InvalidLanguageCodeFrameException ex)
				{
					// An invalid language code only empties Language. The description and text are
					// still decoded.
					txtLang = string.Empty;
					Exceptions.Add(ex);
				}

				byte[] descAndText = ID3Helper.SubArray(frameBytes, 4);
				DescriptionTextPair pair = ID3Helper.SplitDescriptionAndText(this, descAndText, txtEncType);

				// These are assigned only after every read has succeeded. A frame that fails
				// part-way therefore keeps its default values rather than a partial mix.
				Language = txtLang;
				Description = pair.GetDescription();
				Text = pair.GetText();
			}
			catch (ID3TagException ex)
			{
				Exceptions.Add(ex);
			}
			catch (Exception)
			{
				Exceptions.Add(new ID3v2InvalidFrameDataException(this));
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
            }
        }

		public override string ToString()
		{
			return string.Format("Text: '{0}'; Description: '{1}'; Language: '{2}'; Text Encoding: {3}", Text, _description, Language, TextEncodingType);
		}

		internal override byte[] GetFrameBytes()
		{
			MemoryStream frameStream = new MemoryStream();
			BinaryWriter frameWriter = new BinaryWriter(frameStream);

			// The language is passed through PadLanguage first, so its byte count matches
			// the 3 bytes the constructor reads back.
			string strLang = ID3Helper.PadLanguage(Language);
			byte[] txtLang = ID3Helper.Latin1Encoding().GetBytes(strLang);
			// The description is terminated so that a reader can find where the text begins. The
			// text is last, so it needs no terminator.
			byte[] txtDescr = ID3Helper.EncodeTerminatedString(this, Description, TextEncodingType);
			byte[] txtBytes = ID3Helper.EncodeString(this, Text, TextEncodingType);

			// The write order must match the read order in the byte-array constructor: encoding,
			// 3-byte language, description, text.
			frameWriter.Write((byte)TextEncodingType);
			frameWriter.Write(txtLang);
			frameWriter.Write(txtDescr);
			frameWriter.Write(txtBytes);

			return frameStream.ToArray();
		}

	}

	/// <summary>
	/// Contains commercial information about the track.
	/// </summary>
	public class ID3CommercialFrame : ID3UnableToDecodeYetFrame
	{
		const string strConstFrameId = "COMR";

		internal ID3CommercialFrame(byte[] frameBytes) : base(frameBytes) {}

		public override string FrameID
		{
			get { return ID3CommercialFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.Commercial; }
		}

		public override string FrameName
		{
			get { return "Commercial"; }
		}

		public override string FrameDescription
		{
			get { return "Commercial information about the track"; }
		}
	}

	/// <summary>Contains the URL to a web page where commercial information can be found regarding this frame.</summary>
	public class ID3CommercialInformationWebAddressFrame : ID3WebAddressFrame
	{
		const string strConstFrameId = "WCOM";

		internal ID3CommercialInformationWebAddressFrame(byte[] frameBytes) : base(frameBytes) {}
		public ID3CommercialInformationWebAddressFrame() {}
		public ID3CommercialInformationWebAddressFrame(string webAddress)
		{
			Text = webAddress;
		}

		public override string FrameID
		{
			get { return ID3CommercialInformationWebAddressFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.CommercialInformationWebAddress; }
		}

		public override string FrameName
		{
			get { return "Commercial Info Web Address"; }
		}

		public override string FrameDescription
		{
			get { return "Web address for commercial information"; }
		}

	}

	/// <summary>
	/// Contains the base class for all of the web address frames.
	/// </summary>
	public abstract class ID3WebAddressFrame : ID3TextFrame
	{
		internal ID3WebAddressFrame(byte[] frameBytes) : base(frameBytes) {}
		internal ID3WebAddressFrame() {}

        /// <summary>Gets and sets the web address contained within this frame.</summary>
        public string WebAddress
        {
            get { return Text; }
            set { Text = value; }
        }
	}

	/// <summary>Contains the compact disc identifier (table of contents).</summary>
	public class ID3CompactDiscIdentifierFrame : ID3Frame
	{
		const string strConstFrameId = "MCDI";

		private ArrayList _trackFrAddresses;
		private byte[] _header;
		private byte[] _leadOut;
		private byte[] _frameBytes;

		public ID3CompactDiscIdentifierFrame()
		{
			_trackFrAddresses = new ArrayList();
			_frameBytes = new byte[0];
		}

		internal ID3CompactDiscIdentifierFrame(byte[] frameBytes)
		{
			_trackFrAddresses = new ArrayList();

			_frameBytes = frameBytes;

			BinaryReader frBReader = new BinaryReader(new MemoryStream(frameBytes));

			_header = frBReader.ReadBytes(4);

			// MCDIFrameFormat reads _frameBytes, so _frameBytes must be assigned before this
			// switch.
			switch (this.MCDIFrameFormat)
			{
				case MCDIFrameFormats.ID3Standard:

					// Calculate how many TOC tracks are in the frame.
					int trkCount = (int)Math.Round((double)(frameBytes.Length - 12) / 8);

					// trkCount does not include the lead-out entry, which is read after the loop.
					// For a 36-byte frame, (36 - 12) / 8 = 3, so three 8-byte track entries and
					// the lead-out are read after the 4-byte header.
					for (int index = 0; index < trkCount; index++)
					{
						byte[] trkFrame = frBReader.ReadBytes(8);
						_trackFrAddresses.Add(trkFrame);
					}

					_leadOut = frBReader.ReadBytes(8);

					break;
				case MCDIFrameFormats.WindowsMediaPlayer:

					// In the player layout, the header read above is thrown away and HeaderBytes,
					// TrackFrameAddresses and LeadOutBytes return null. ToString shows
					// WindowsMediaPlayerCode instead.
					_header = null;
					_trackFrAddresses = null;
					_leadOut = null;
					break;
			}

		}

		public override string FrameID
		{
			get { return ID3CompactDiscIdentifierFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.CompactDiscIdentifier; }
		}

		public override string FrameName
		{
			get { return "CD ID"; }
		}

		public override string FrameDescription
		{
			get { return "Compact Disc identifier (Table of Contents)"; }
		}

		/// <summary>
		/// The stored bytes are returned unchanged, so changes made through the parsed header,
		/// track or lead-out arrays are never written. A frame made without bytes holds none.
		/// </summary>
		internal override byte[] GetFrameBytes()
		{
			return _frameBytes;
		}

		/// <summary>
		/// This frame always reports itself as set, whatever bytes it holds.
		/// </summary>
		public override bool IsSet
		{
			get { return true; }
		}

		public override string ToString()
		{
			string ret = string.Empty;

		    switch (this.MCDIFrameFormat)
		    {
		        case MCDIFrameFormats.ID3Standard:
                            ret = string.Format("Header Byte Count: {0}; Track Frame Addresses Count: {1}; " +
                                                "Lead Out Byte Count: {2}", _header.Length,
                                                _trackFrAddresses.Count, _leadOut.Length);
		            break;
		        case MCDIFrameFormats.WindowsMediaPlayer:
                            ret = string.Format("Windows Media Player Code: {0}", this.WindowsMediaPlayerCode);
		            break;
		    }

		    return ret;
		}

		public byte[] HeaderBytes
		{
			get { return _header; }
		}

		public ArrayList TrackFrameAddresses
		{
			get { return _trackFrAddresses; }
		}

		public byte[] LeadOutBytes
		{
			get { return _leadOut; }
		}

        public string WindowsMediaPlayerCode
        {
            get
            {
                // Decodes the whole frame, header included, as text.
                char[] chs = ID3Helper.Latin1Encoding().GetChars(_frameBytes, 0, _frameBytes.Length);
                return new string(chs);
            }
        }

        public MCDIFrameFormats MCDIFrameFormat
        {
            get
            {
                // Lengths of the form 12 + 8n count as the ID3 standard layout, for example 36 and
                // 44. Any other length counts as a Windows Media Player code. C# keeps the sign of
                // the dividend, so a length of 4 gives -8 % 8 == 0 and is treated as standard,
                // while a length of 0 gives -4 and is not.
                if ((_frameBytes.Length - 12) % 8 == 0)
                {
                    return MCDIFrameFormats.ID3Standard;
                }
                else
                {
                    return MCDIFrameFormats.WindowsMediaPlayer;
                }
            }
        }
	}

    /// <summary>This is the base class for each ID3v2.3 frame.</summary>
    public abstract class ID3Frame : MetaData
    {
        private FrameFlags _flags;

        private ID3TagExceptionCollection _exceptions;

        protected ID3Frame()
        {
            _flags = new FrameFlags();
            // The base constructor runs before any derived constructor body. The collection
            // therefore already exists when subclasses record decoding errors while parsing.
            _exceptions = new ID3TagExceptionCollection();
        }

    	/// <summary>This property gets or sets the collection of exceptions generated from the Load () method.</summary>
    	public ID3TagExceptionCollection Exceptions
    	{
    		get { return _exceptions; }
    		internal set { _exceptions = value; }
    	}

    	/// <summary>Gets or sets the frame flags for this frame.</summary>
    	public FrameFlags FrameFlags
    	{
    		get { return _flags; }
    		set { _flags = value; }
    	}

    	public abstract bool IsSet { get; }

    	internal abstract byte[] GetFrameBytes();

    	public abstract override string ToString();
    	public abstract string FrameID { get; }
    	public abstract FrameTypes FrameType { get; }
    	public abstract string FrameName { get; }
    	public abstract string FrameDescription { get; }
    }

	/// <summary>Contains the name(s) of the composers of the audio.</summary>
	public class ID3ComposersFrame : ID3TextEncodingFrame
	{
		// "TCOM"
		const string strConstFrameId = "TCOM";
		private ComposerCollection _composers;

		// These are static so we do not have to reinitialize them every time that this constructor
		// is called.
		private static string[] composerSeparators = {"/"};

		internal ID3ComposersFrame(byte[] frameBytes) : base(frameBytes)
		{
			_composers = new ComposerCollection(this);
			// RemoveEmptyEntries drops empty pieces, so "A//B/" gives two composers, "A" and "B".
			// Empty text gives no composers, and IsSet is false.
			string[] flds = this.Text.Split(composerSeparators, StringSplitOptions.RemoveEmptyEntries);
			foreach (string s in flds)
			{
				_composers.Add(s);
			}

		}

		/// <summary>Initializes a new empty instance of the ID3ComposersFrame.</summary>
		public ID3ComposersFrame() : base(TextEncodingTypes.ISO88591)
		{
			_composers = new ComposerCollection(this);
		}

		/// <summary>Initializes a new empty instance with the specified text encoding.</summary>
		public ID3ComposersFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
			_composers = new ComposerCollection(this);
		}

		/// <summary>Initializes a new instance with a single composer.</summary>
		public ID3ComposersFrame(string composer) : base(TextEncodingTypes.ISO88591)
		{
			_composers = new ComposerCollection(this);
			_composers.Add(composer);
		}

		/// <summary>Initializes a new instance of the ID3ComposersFrame allowing multiple composers.</summary>
		public ID3ComposersFrame(ComposerCollection composers) : base(TextEncodingTypes.ISO88591)
		{
			_composers = new ComposerCollection(this);
			// The caller's collection itself is stored, so later changes to it show up in this
			// frame.
			_composers = composers;
		}

		public override string FrameID
		{
			get { return ID3ComposersFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.Composers; }
		}

		public override string FrameName
		{
			get { return "Composers"; }
		}

		public override string FrameDescription
		{
			get { return "Composers"; }
		}

		/// <summary>Gets or sets the composers of the piece.</summary>
		public ComposerCollection Composers
		{
			get { return _composers; }
			set { _composers = value; }
		}

		internal override byte[] GetFrameBytes()
		{
			// Text is rebuilt from the composer collection before writing, so the collection is
			// the source of truth. Any value assigned straight to Text is overwritten.
			this.SetFrameText();
			return base.GetFrameBytes();
		}

		public override bool IsSet
		{
			get { return _composers.Count > 0; }
		}

		public override string ToString()
		{
			// ToString rebuilds Text as well, so it reports the collection's current contents.
			this.SetFrameText();
			return base.ToString();
		}

		private void SetFrameText()
		{
			this.Text = this._composers.ToString();
		}

	}

	/// <summary>Contains the name of the band/orchestra/accompaniment/soloist conducting the audio.</summary>
	public class ID3ConductorFrame : ID3TextEncodingFrame
	{
		const string strConstFrameId = "TPE3";

		internal ID3ConductorFrame(byte[] frameBytes) : base(frameBytes) {}
		public ID3ConductorFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {}
		public ID3ConductorFrame(string conductor) : base(TextEncodingTypes.ISO88591)
		{
			Text = conductor;
		}

		public override string FrameID
		{
			get { return ID3ConductorFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.Conductor; }
		}

		public override string FrameName
		{
			get { return "Conductor"; }
		}

		public override string FrameDescription
		{
			get { return "Conductor/performer refinement"; }
		}

		public string Conductor
		{
			get { return Text; }
			set { Text = value; }
		}

	}

	/// <summary>
	/// Contains the content group description, used when an audio track is part of a collection.
	/// </summary>
	/// <remarks>For example, if I have an audio track that is part of symphony and has a movement as
	/// well, this field would likely contain "Mozart #32 in D Major, Movement 1."
	/// </remarks>
	public class ID3ContentGroupDescriptionFrame : ID3TextEncodingFrame
	{
		const string strConstFrameId = "TIT1";

		internal ID3ContentGroupDescriptionFrame(byte[] frameBytes) : base(frameBytes) {}
		public ID3ContentGroupDescriptionFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {}
		public ID3ContentGroupDescriptionFrame(string contentGroupDescription) : base(TextEncodingTypes.ISO88591)
		{
			Text = contentGroupDescription;
		}

		public override string FrameID
		{
			get { return ID3ContentGroupDescriptionFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.ContentGroupDescription; }
		}

		public override string FrameName
		{
			get { return "Content Group"; }
		}

		public override string FrameDescription
		{
			get { return "Content group description"; }
		}

        /// <summary>Gets or sets the content group description.</summary>
        /// <remarks>For example, if I have an audio track that is part of symphony and has a movement as
        /// well, this field would likely contain "Mozart #32 in D Major, Movement 1."
        /// </remarks>
		public string ContentGroupDescription
		{
			get { return Text; }
			set { Text = value; }
		}
	}

	/// <summary>Contains the web address of copyright and legal information.</summary>
	public class ID3CopyrightInformationWebAddressFrame : ID3WebAddressFrame
	{
		const string strConstFrameId = "WCOP";

		internal ID3CopyrightInformationWebAddressFrame(byte[] frameBytes) : base(frameBytes) {}

		public ID3CopyrightInformationWebAddressFrame() {}

		public ID3CopyrightInformationWebAddressFrame(string webAddress)
		{
			Text = webAddress;
		}

		public override string FrameID
		{
			get { return ID3CopyrightInformationWebAddressFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.CopyrightInformationWebAddress; }
		}

		public override string FrameName
		{
			get { return "Copyright Web Address"; }
		}

		public override string FrameDescription
		{
			get { return "Web address of copyright/legal infromation"; }
		}

	}

	/// <summary>This frame contains the copyright information for the audio (such as 2012 Fred Flinstone).</summary>
	public class ID3CopyrightMessageFrame : ID3TextEncodingFrame
	{
		const string strConstFrameId = "TCOP";

		internal ID3CopyrightMessageFrame(byte[] frameBytes) : base(frameBytes) {}
		public ID3CopyrightMessageFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {}
		public ID3CopyrightMessageFrame(string copyrightMessage) : base(TextEncodingTypes.ISO88591)
		{
			Text = copyrightMessage;
		}

		public override string FrameID
		{
			get { return ID3CopyrightMessageFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.CopyrightMessage; }
		}

		public override string FrameName
		{
			get { return "Copyright Message"; }
		}

		public override string FrameDescription
		{
			get { return "Copyright message"; }
		}

		public string CopyrightMessage
		{
			get { return Text; }
			set { Text = value; }
		}
	}

	/// <summary>Contains the play time of the file in HH:MM format.</summary>
	public class ID3DurationHoursMinutesFrame : ID3TextEncodingFrame
	{
		const string strConstFrameId = "TIME";

        // The user is giving us the duration of the track
		private TimeSpan _duration;

		public ID3DurationHoursMinutesFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {}

		public ID3DurationHoursMinutesFrame(TimeSpan duration) : base(TextEncodingTypes.ISO88591)
		{
			_duration = duration;
		}

		public override string FrameID
		{
			get { return ID3DurationHoursMinutesFrame.strConstFrameId; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.DurationHoursMinutes; }
		}

		public override string FrameName
		{
			get { return "Duration (HH:MM)"; }
		}

		public override string FrameDescription
		{
			get { return "Duration of the track in HH:MM format"; }
		}

		/// <summary>Gets or sets a time-span indicating the track's duration.</summary>
		public TimeSpan Duration
		{
			get { return _duration; }
			set { _duration = value; }
		}

		internal override byte[] GetFrameBytes()
		{
			// Text is rebuilt from _duration before writing. Text assigned directly is
			// overwritten.
			this.SetFrameText();
			return base.GetFrameBytes();
		}

		public override string ToString()
		{
			this.SetFrameText();
			return base.ToString();
		}

		private void SetFrameText()
		{
			// A zero duration is written as empty text.
			if (!_duration.Equals(TimeSpan.Zero))
			{
                // Whole hours, days included, and minutes, each padded to two digits. 1 h 5 min
                // gives "01:05", 25 h gives "25:00", and 30 s gives "00:00".
                this.Text = ((int)_duration.TotalHours).ToString("00") + ":" + _duration.Minutes.ToString("00");
			}
			else
			{
				this.Text = string.Empty;
			}
		}

		public override bool IsSet
		{
			// Only positive durations count as set. Zero and negative durations do not.
			get { return _duration.CompareTo(TimeSpan.Zero) > 0; }
		}
	}
}
