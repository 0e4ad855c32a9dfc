/*
 * Holds a USER frame built on the language frame, so the terms text follows an encoding byte and a
 * three-character language. TermsOfUse passes through to the inherited Text.
 */
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3TermsOfUseFrame : ID3TextEncodingLangFrame
	{
		private const string FrameIdentifier = "USER";

		internal ID3TermsOfUseFrame(byte[] frameBytes) : base(frameBytes)
		{
		}

		public ID3TermsOfUseFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
		}

		/// <summary>
		/// A frame built from a string uses ISO-8859-1 encoding and the base's default language.
		/// </summary>
		public ID3TermsOfUseFrame(string termsOfUse) : base(TextEncodingTypes.ISO88591)
		{
			Text = termsOfUse;
		}

		public override string FrameID
		{
			get
			{
				return ID3TermsOfUseFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.TermsOfUse;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Terms Of Use";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Terms of use";
			}
		}

		public string TermsOfUse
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
