/*
 * Supplies the MLLT identifier, frame type and display strings for a frame that stays undecoded;
 * the raw bytes are passed directly to the base class.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3MPEGLocationLookupTableFrame : ID3UnableToDecodeYetFrame
	{
		private const string FrameIDStr = "MLLT";

		internal ID3MPEGLocationLookupTableFrame(byte[] frameBytes)
			: base(frameBytes)
		{
		}

        public override string FrameID
		{
			get { return ID3MPEGLocationLookupTableFrame.FrameIDStr; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.MPEGLocationLookupTable; }
		}

        public override string FrameName
        {
            get { return "MPEG Lookup"; }
        }

        public override string FrameDescription
        {
            get { return "MPEG location lookup table"; }
        }
	}
}
