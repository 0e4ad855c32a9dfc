/*
 * Holds a TXXX frame. The value is in Text after a terminated description, as read and written by
 * the description frame base. UserDefinedText passes through to the inherited Text.
 */
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3UserDefinedTextFrame : ID3TextEncodingDescFrame
	{
		private const string FrameIdentifier = "TXXX";

		internal ID3UserDefinedTextFrame(byte[] frameContents) : base(frameContents)
		{
		}

		public ID3UserDefinedTextFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
		}

		/// <summary>
		/// Only the text is set here, so the description stays an empty string and the encoding is
		/// ISO-8859-1.
		/// </summary>
		public ID3UserDefinedTextFrame(string userDefinedText) : base(TextEncodingTypes.ISO88591)
		{
			Text = userDefinedText;
		}

		public override string FrameID
		{
			get
			{
				return ID3UserDefinedTextFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.UserDefinedText;
			}
		}

		public override string FrameName
		{
			get
			{
				return "User Text";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "User-defined text information";
			}
		}

		public string UserDefinedText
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
