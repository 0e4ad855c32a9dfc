/*
 * Gives the ETCO frame its identifier, type and display strings, and passes the frame's raw bytes
 * unchanged to the undecoded-frame base, which does all the storage.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3EventTimingCodesFrame : ID3UnableToDecodeYetFrame
	{
		private const string FrameIDStr = "ETCO";

		internal ID3EventTimingCodesFrame(byte[] frameBytes)
			: base(frameBytes)
		{
		}

        public override string FrameID
		{
			get { return ID3EventTimingCodesFrame.FrameIDStr; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.EventTimingCodes; }
		}

        public override string FrameName
        {
            get { return "Event Timing"; }
        }

        public override string FrameDescription
        {
            get { return "Event timing codes"; }
        }
	}
}
