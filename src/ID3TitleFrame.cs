/*
 * Holds a TIT2 title frame. Title passes through to the inherited Text, and the base frame does
 * all encoding and serialization.
 */
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3TitleFrame : ID3TextEncodingFrame
	{
		private const string FrameIdentifier = "TIT2";

		internal ID3TitleFrame(byte[] frameContent) : base(frameContent)
		{
		}

		public ID3TitleFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
		}

		/// <summary>
		/// A frame built from a string uses ISO-8859-1 encoding. Use the encoding constructor when
		/// the title needs other characters.
		/// </summary>
		public ID3TitleFrame(string title) : base(TextEncodingTypes.ISO88591)
		{
			Text = title;
		}

		public override string FrameID
		{
			get
			{
				return ID3TitleFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.Title;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Title";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Title/songname/content description";
			}
		}

		public string Title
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
