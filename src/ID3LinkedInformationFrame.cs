/*
 * Supplies the LINK identifier, frame type and display strings for a frame whose contents stay
 * undecoded; the raw bytes are passed directly to the base class.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3LinkedInformationFrame : ID3UnableToDecodeYetFrame
	{
		private const string FrameIDStr = "LINK";

		internal ID3LinkedInformationFrame(byte[] frameBytes)
			: base(frameBytes)
		{
		}

        public override string FrameID
		{
			get { return ID3LinkedInformationFrame.FrameIDStr; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.LinkedInformation; }
		}


        public override string FrameName
        {
            get { return "Linked Information"; }
        }

        public override string FrameDescription
        {
            get { return "Linked information"; }
        }
	}
}
