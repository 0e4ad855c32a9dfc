/*
 * Maps the TLAN frame to a Languages string that passes straight through to the inherited Text,
 * and supplies the frame's identifier, type and display strings.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3LanguagesFrame : ID3TextEncodingFrame
	{
		private const string FrameIDStr = "TLAN";

		/// <summary>
		/// The parsing path: raw frame bytes go to the base class, which decodes the text.
		/// </summary>
		internal ID3LanguagesFrame(byte[] frameBytes)
			: base(frameBytes)
		{
		}

		public ID3LanguagesFrame(TextEncodingTypes textEncodingType)
			: base(textEncodingType)
		{
		}

		/// <summary>
		/// Uses ISO-8859-1; the languages string is stored as given, with no check on its format.
		/// </summary>
		public ID3LanguagesFrame(string languages)
			: base(TextEncodingTypes.ISO88591)
		{
			Text = languages;
		}

		public override string FrameID
		{
			get
			{
				return ID3LanguagesFrame.FrameIDStr;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.Languages;
			}
		}

        public override string FrameName
        {
            get
            {
                return "Language(s)";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Language(s) spoken or sung in audio";
            }
        }

		public string Languages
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
