/*
 * Holds a USLT lyrics frame built on ID3TextEncodingLangDescFrame, which handles parsing and
 * serialization. This class adds the identifier, frame type, display names and UnsynchedLyrics,
 * which passes through to the inherited Text.
 */
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3UnsynchedLyricsFrame : ID3TextEncodingLangDescFrame
	{
		private const string FrameIdentifier = "USLT";

		internal ID3UnsynchedLyricsFrame(byte[] frameBytes) : base(frameBytes)
		{
		}

		public ID3UnsynchedLyricsFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
		}

		/// <summary>
		/// A frame built from a string uses ISO-8859-1 encoding, and everything except the lyrics
		/// keeps the base's defaults.
		/// </summary>
		public ID3UnsynchedLyricsFrame(string unsynchedLyrics) : base(TextEncodingTypes.ISO88591)
		{
			Text = unsynchedLyrics;
		}

		public override string FrameID
		{
			get
			{
				return ID3UnsynchedLyricsFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.UnsyncedLyrics;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Unsynced Lyrics";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Unsynchronized lyric/text transcription";
			}
		}

		public string UnsynchedLyrics
		{
			get
			{
				return Text;
			}
			set
			{
				Text = value;
			}
		}
	}
}
