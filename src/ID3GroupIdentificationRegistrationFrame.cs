/*
 * Supplies the GRID identifier, frame type and display strings for a frame whose contents are kept
 * undecoded; the raw bytes are passed directly to the base class.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3GroupIdentificationRegistrationFrame : ID3UnableToDecodeYetFrame
	{
		private const string FrameIDStr = "GRID";

		/// <summary>
		/// Internal, and the class has no other constructor, so instances come only from parsing.
		/// </summary>
		internal ID3GroupIdentificationRegistrationFrame(byte[] frameBytes)
			: base(frameBytes)
		{
		}

        public override string FrameID
		{
			get { return ID3GroupIdentificationRegistrationFrame.FrameIDStr; }
		}

		public override FrameTypes FrameType
		{
			get { return FrameTypes.GroupIdentificationRegistration; }
		}

        public override string FrameName
        {
            get { return "Grouping Indentification"; }
        }

        public override string FrameDescription
        {
            get { return "Group identification registration"; }
        }
	}
}
