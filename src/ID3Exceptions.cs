/*
 * Defines the exceptions this library raises for problems in a file's meta-data, arranged so a
 * caller can catch them by scope. ID3MetaDataException is the root and carries a Warning or Error
 * level. ID3TagException covers the tag, with a field branch that also keeps the frame or ID3v1
 * tag holding the field, while MPEGInfoException covers the audio header. Each concrete class
 * fixes its own level and message text, so the code that throws one passes only the facts. Those
 * constructors are protected internal, so outside code can catch and inspect these exceptions but
 * not create them.
 */
using System;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>The base class of every problem found in a file's meta-data.</summary>
	public abstract class ID3MetaDataException : Exception
	{
		/// <summary>
		/// Fixed at construction and only read through Level, so it always reports the severity
		/// that the concrete class chose.
		/// </summary>
		private ID3ExceptionLevels _level;

		protected ID3MetaDataException(string message, ID3ExceptionLevels level) : base(message)
		{
			_level = level;
		}

		public ID3ExceptionLevels Level
		{
			get { return _level; }
		}
	}

	/// <summary>The base class of the problems found in an ID3 tag.</summary>
	public abstract class ID3TagException : ID3MetaDataException
	{
		protected ID3TagException(string message, ID3ExceptionLevels level) : base(message, level) {}
	}

	/// <summary>The base class of the problems of the tag as a whole rather than of one frame.</summary>
	public abstract class ID3v2TagException : ID3TagException
	{
		protected ID3v2TagException(string message, ID3ExceptionLevels level) : base(message, level) {}
	}

	/// <summary>Thrown when the file read holds no bytes at all.</summary>
	public class ID3ZeroLengthFileException : ID3TagException
	{
		protected internal ID3ZeroLengthFileException() : base("The file is empty (0 bytes), so it holds no tag and no audio.", ID3ExceptionLevels.Error) {}
	}

	/// <summary>The base class of the problems of one field of a frame or of the ID3v1 tag.</summary>
	public abstract class ID3FieldException : ID3TagException
	{
		private MetaData _parent;

		/// <summary>
		/// The parent is typed as MetaData so one branch serves both ID3v2 frames and the ID3v1
		/// tag; the concrete constructors narrow it to ID3Frame or ID3v1Tag.
		/// </summary>
		protected ID3FieldException(MetaData parent, string message, ID3ExceptionLevels level) : base(message, level)
		{
			_parent = parent;
		}

		/// <summary>The frame or ID3v1 tag that holds the field.</summary>
		public MetaData Parent
		{
			get { return _parent; }
		}
	}

	/// <summary>The base class of the exceptions for a field value outside its allowed range.</summary>
	public abstract class ID3FieldValueFormatException : ID3FieldException
	{
		/// <summary>
		/// Builds every message of this branch from one pattern, and every one is an Error. For
		/// example, ID3YearFormatException with 12000 gives "The Year value ('12000') is not valid.
		/// Allowed: either blank or a number between 0 and 9,999." Because value is an object,
		/// numbers and text share the pattern; a null value prints as empty quotes, since
		/// String.Format writes null as an empty string.
		/// </summary>
		protected ID3FieldValueFormatException(MetaData parent, string fieldName, object value, string allowedRange)
			: base(parent, string.Format("The {0} value ('{1}') is not valid.  Allowed: {2}.", fieldName, value, allowedRange), ID3ExceptionLevels.Error) {}
	}

	/// <summary>
	/// Adds no text of its own; it narrows the parent to an ID3v1Tag and passes the track number
	/// text on unchanged.
	/// </summary>
	public class ID3v1TrackNumFormatException : ID3TrackNumFormatException
	{
		protected internal ID3v1TrackNumFormatException(ID3v1Tag parent, string trackNumText) : base(parent, trackNumText) {}
	}

	public class ID3YearFormatException : ID3FieldValueFormatException
	{
		protected internal ID3YearFormatException(MetaData parent, object year) : base(parent, "Year", year, "either blank or a number between 0 and 9,999") {}
	}

	public class ID3InvalidGenreException : ID3FieldValueFormatException
	{
		protected internal ID3InvalidGenreException(MetaData parent, object genre) : base(parent, "Genre", genre, "a number of the ID3v1 genre list") {}
	}

	public class ID3v1AlbumTooLongException : ID3FieldValueFormatException
	{
		protected internal ID3v1AlbumTooLongException(ID3v1Tag parent, string album) : base(parent, "Album", album, "30 characters at most") {}
	}

	public class ID3v1ArtistTooLongException : ID3FieldValueFormatException
	{
		protected internal ID3v1ArtistTooLongException(ID3v1Tag parent, string artist) : base(parent, "Artist", artist, "30 characters at most") {}
	}

	public class ID3v1TitleTooLongException : ID3FieldValueFormatException
	{
		protected internal ID3v1TitleTooLongException(ID3v1Tag parent, string title) : base(parent, "Title", title, "30 characters at most") {}
	}

	public class ID3v1CommentsTooLong30Exception : ID3FieldValueFormatException
	{
		protected internal ID3v1CommentsTooLong30Exception(ID3v1Tag parent, string comments) : base(parent, "Comments", comments, "30 characters at most") {}
	}

	public class ID3v1CommentsTooLong28Exception : ID3FieldValueFormatException
	{
		/// <summary>
		/// ID3v1.1 keeps the track number in the last two bytes of the 30-byte comment field.
		/// Comments therefore get 28 characters while a track number is set, and the 30-character
		/// exception above covers the case without one.
		/// </summary>
		protected internal ID3v1CommentsTooLong28Exception(ID3v1Tag parent, string comments) : base(parent, "Comments", comments, "28 characters at most while a track number is set") {}
	}

	public class ID3v1InvalidGenreStringException : ID3FieldValueFormatException
	{
		protected internal ID3v1InvalidGenreStringException(ID3v1Tag parent, string genreName) : base(parent, "Genre", genreName, "a name of the ID3v1 genre list") {}
	}

	public class ID3v1TrackNumberConflictWithCommentsException : ID3FieldException
	{
		/// <summary>
		/// Reports the clash itself rather than one bad value, so it takes only the comment length;
		/// comments of 30 characters give "...but they are 30 long."
		/// </summary>
		protected internal ID3v1TrackNumberConflictWithCommentsException(ID3v1Tag parent, int commentsLength)
			: base(parent, string.Format("A track number needs comments of 28 characters or fewer, but they are {0} long.", commentsLength), ID3ExceptionLevels.Error) {}
	}

	public class ID3v2BeatsPerMinuteFormatException : ID3FieldValueFormatException
	{
		protected internal ID3v2BeatsPerMinuteFormatException(ID3Frame parent, object value) : base(parent, "Beats Per Minute", value, "a whole number greater than 0") {}
	}

	public class ID3v2DurationMillisecondsFormatException : ID3FieldValueFormatException
	{
		protected internal ID3v2DurationMillisecondsFormatException(ID3Frame parent, object value) : base(parent, "Duration (ms)", value, "a whole number greater than 0") {}
	}

	public class ID3v2PlaylistDelayMillisecondsFormatException : ID3FieldValueFormatException
	{
		protected internal ID3v2PlaylistDelayMillisecondsFormatException(ID3Frame parent, object value) : base(parent, "Playlist Delay (ms)", value, "a whole number of 0 or more") {}
	}

	public class ID3v2SizeBytesFormatException : ID3FieldValueFormatException
	{
		protected internal ID3v2SizeBytesFormatException(ID3Frame parent, object value) : base(parent, "Size (bytes)", value, "a whole number greater than 0") {}
	}

	public class ID3v2DayNumFormatException : ID3FieldValueFormatException
	{
		protected internal ID3v2DayNumFormatException(ID3Frame parent, object value) : base(parent, "Day", value, "a number between 1 and 31") {}
	}

	public class ID3v2MonthNumFormatException : ID3FieldValueFormatException
	{
		protected internal ID3v2MonthNumFormatException(ID3Frame parent, object value) : base(parent, "Month", value, "a number between 1 and 12") {}
	}

	public class ID3v2TrackCountFormatException : ID3FieldValueFormatException
	{
		protected internal ID3v2TrackCountFormatException(ID3Frame parent, string value) : base(parent, "Track Count", value, "either blank or a number between 1 and 32,767") {}
	}

	public class ID3v2SynchronizedLyricPositionFormatException : ID3FieldValueFormatException
	{
		protected internal ID3v2SynchronizedLyricPositionFormatException(ID3Frame parent, int position) : base(parent, "Synchronized Lyric Position", position, "a number greater than 0") {}
	}

	public class ID3v2TrackNumTrackCountRelationException : ID3FieldException
	{
		/// <summary>
		/// The overload tells the case apart. The count alone means a count was set with no track
		/// number, while the two-number form reports a number past the count: trackNum 12 and
		/// trackCount 10 give "The track number (12) is greater than the track count (10)."
		/// </summary>
		protected internal ID3v2TrackNumTrackCountRelationException(ID3Frame parent, short trackCount)
			: base(parent, string.Format("The track count ({0}) cannot be set without a track number.", trackCount), ID3ExceptionLevels.Error) {}

		protected internal ID3v2TrackNumTrackCountRelationException(ID3Frame parent, short trackNum, short trackCount)
			: base(parent, string.Format("The track number ({0}) is greater than the track count ({1}).", trackNum, trackCount), ID3ExceptionLevels.Error) {}
	}

	public class ID3v2InvalidFieldDataLengthException : ID3FieldException
	{
		/// <summary>
		/// Both lengths are in bytes; a 3-byte field where 4 were expected reads "... field is 3
		/// bytes long; 4 bytes were expected."
		/// </summary>
		protected internal ID3v2InvalidFieldDataLengthException(ID3Frame parent, string fieldName, int length, int expectedLength)
			: base(parent, string.Format("The {0} field is {1} bytes long; {2} bytes were expected.", fieldName, length, expectedLength), ID3ExceptionLevels.Error) {}
	}

	public class ID3v2UniqueFileIDTooLongException : ID3FieldException
	{
		protected internal ID3v2UniqueFileIDTooLongException(ID3Frame parent)
			: base(parent, "The unique file identifier is longer than 64 bytes.", ID3ExceptionLevels.Error) {}
	}

	public class ID3v2UnsupportedRelativeVolumeAdjustmentFormatException : ID3FieldException
	{
		/// <summary>
		/// Raised at Warning level, unlike the byte-order and text encoding exceptions that follow,
		/// which are Errors.
		/// </summary>
		protected internal ID3v2UnsupportedRelativeVolumeAdjustmentFormatException(ID3Frame parent)
			: base(parent, "Only relative volume adjustments of 16 bits per value can be decoded.", ID3ExceptionLevels.Warning) {}
	}

	public class ID3v2InvolvedPersonNameMissingException : ID3FieldException
	{
		protected internal ID3v2InvolvedPersonNameMissingException(ID3Frame parent)
			: base(parent, "An involved person has an involvement but no name.", ID3ExceptionLevels.Warning) {}
	}

	public class ID3v2InvolvedPersonInvolvementTypeMissingException : ID3FieldException
	{
		protected internal ID3v2InvolvedPersonInvolvementTypeMissingException(ID3Frame parent)
			: base(parent, "An involved person has a name but no involvement.", ID3ExceptionLevels.Warning) {}
	}

	public class ID3v2InvalidUnicodeByteOrderException : ID3FieldException
	{
		/// <summary>
		/// ID3Helper.DecodeUnicodeString throws this only after the FF FE and FE FF checks and the
		/// UTF-8 mark check have all failed.
		/// </summary>
		protected internal ID3v2InvalidUnicodeByteOrderException(ID3Frame parent)
			: base(parent, "The Unicode text does not start with a byte-order mark (FF FE or FE FF).", ID3ExceptionLevels.Error) {}
	}

	public class ID3v2UnsupportedUnicodeByteOrderException : ID3FieldException
	{
		/// <summary>
		/// EF BB BF is the UTF-8 byte-order mark. It has its own class so a caller can tell UTF-8
		/// text apart from text with no mark at all, which the exception above reports.
		/// </summary>
		protected internal ID3v2UnsupportedUnicodeByteOrderException(ID3Frame parent)
			: base(parent, "The Unicode text starts with the UTF-8 byte-order mark, which an ID3v2.3 Unicode field does not use.", ID3ExceptionLevels.Error) {}
	}

	public class ID3v2InvalidTextEncodingException : ID3FieldException
	{
		/// <summary>
		/// The encoding is cast to byte so the message shows the raw number; an encoding byte of 3
		/// reads "The text encoding byte (3) is not valid."
		/// </summary>
		protected internal ID3v2InvalidTextEncodingException(ID3Frame parent, TextEncodingTypes textEncodingType)
			: base(parent, string.Format("The text encoding byte ({0}) is not valid.  It must be 0 (ISO-8859-1) or 1 (Unicode).", (byte)textEncodingType), ID3ExceptionLevels.Error) {}
	}

	public class ID3v2EmptyFrameDataException : ID3FieldException
	{
		/// <summary>
		/// A Warning: the frame had no bytes to decode, which is reported without marking the data
		/// as broken.
		/// </summary>
		protected internal ID3v2EmptyFrameDataException(ID3Frame parent)
			: base(parent, "The frame holds no data.", ID3ExceptionLevels.Warning) {}
	}

	public class ID3v2UnableToDecodeFrameYetException : ID3FieldException
	{
		/// <summary>
		/// Reads parent.FrameID while building the message, so parent must not be null here, unlike
		/// the constructors that only store it.
		/// </summary>
		protected internal ID3v2UnableToDecodeFrameYetException(ID3Frame parent)
			: base(parent, string.Format("The {0} frame cannot be decoded yet; its bytes are kept as they are.", parent.FrameID), ID3ExceptionLevels.Warning) {}
	}

	public class ID3v2InvalidFrameDataException : ID3FieldException
	{
		/// <summary>
		/// Also reads parent.FrameID, so the same non-null rule holds;
		/// ID3Helper.SplitDescriptionAndText throws this when no terminator follows the
		/// description.
		/// </summary>
		protected internal ID3v2InvalidFrameDataException(ID3Frame parent)
			: base(parent, string.Format("The data of the {0} frame does not have the layout of that frame.", parent.FrameID), ID3ExceptionLevels.Error) {}
	}

	/// <summary>The base class of the problems found while reading the MPEG audio header.</summary>
	public abstract class MPEGInfoException : ID3MetaDataException
	{
		/// <summary>
		/// Every MPEG header problem is an Error; this branch has no Warning level and stores no
		/// parent.
		/// </summary>
		protected MPEGInfoException(string message) : base(message, ID3ExceptionLevels.Error) {}
	}

	public class MPEGInfoNotFoundException : MPEGInfoException
	{
		protected internal MPEGInfoNotFoundException(MPEGFrameInfo parent) : base("No MPEG audio frame header was found.") {}
	}

	public class MPEGInvalidHeaderZeroDurationException : MPEGInfoException
	{
		protected internal MPEGInvalidHeaderZeroDurationException(MPEGFrameInfo parent) : base("The MPEG header gives no bitrate, so the duration is unknown.") {}
	}

	public class MPEGInvalidHeaderFormatException : MPEGInfoException
	{
		/// <summary>
		/// position is the stream offset where a header was expected, written into the message as a
		/// plain number.
		/// </summary>
		protected internal MPEGInvalidHeaderFormatException(MPEGFrameInfo parent, long position)
			: base(string.Format("The bytes at position {0} are not a valid MPEG frame header.", position)) {}
	}
}
