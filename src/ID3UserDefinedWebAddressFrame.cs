/*
 * Holds a WXXX frame. The web address is kept in Text after a terminated description, both encoded
 * with the frame's encoding by the description frame base. WebAddress passes through to the
 * inherited Text.
 */
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3UserDefinedWebAddressFrame : ID3TextEncodingDescFrame
	{
		private const string FrameIdentifier = "WXXX";

		internal ID3UserDefinedWebAddressFrame(byte[] frameBytes) : base(frameBytes)
		{
		}

		public ID3UserDefinedWebAddressFrame() : base(TextEncodingTypes.ISO88591)
		{
		}

		public ID3UserDefinedWebAddressFrame(string webAddress, string description) : base(TextEncodingTypes.ISO88591)
		{
			Text = webAddress;
			// The Description setter trims NUL characters from both ends of the value.
			Description = description;
		}

		public override string FrameID
		{
			get
			{
				return ID3UserDefinedWebAddressFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.UserDefinedWebAddress;
			}
		}

		public override string FrameName
		{
			get
			{
				return "User-Defined Web Page";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Web page defined by the user";
			}
		}

		public string WebAddress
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
