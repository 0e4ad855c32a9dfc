/*
 * Holds a TIT3 text frame. Subtitle only passes through to the inherited Text, and the base frame
 * handles encoding, parsing and serialization.
 */
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3SubtitleFrame : ID3TextEncodingFrame
	{
		private const string FrameIdentifier = "TIT3";

		internal ID3SubtitleFrame(byte[] frameContents) : base(frameContents)
		{
		}

		public ID3SubtitleFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
		}

		/// <summary>
		/// Text built from a plain string always starts with ISO-8859-1 encoding. Use the encoding
		/// constructor and then set Subtitle when the text needs other characters.
		/// </summary>
		public ID3SubtitleFrame(string subtitle) : base(TextEncodingTypes.ISO88591)
		{
			Text = subtitle;
		}

		public override string FrameID
		{
			get
			{
				return ID3SubtitleFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.Subtitle;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Subtitle";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Subtitle/Description refinement";
			}
		}

		public string Subtitle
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
