/*
 * Supplies the EQUA identifier, frame type and display strings; the raw bytes are passed unchanged
 * to the undecoded-frame base, which handles everything else.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3EqualizationFrame : ID3UnableToDecodeYetFrame
	{
		private const string FrameIDStr = "EQUA";

		internal ID3EqualizationFrame(byte[] frameBytes)
			: base(frameBytes)
		{
		}

        public override string FrameID
		{
			get { return ID3EqualizationFrame.FrameIDStr; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.Equalization; }
		}


        public override string FrameName
        {
            get { return "Equalization"; }
        }

        public override string FrameDescription
        {
            get { return "Equalization"; }
        }
	}
}
