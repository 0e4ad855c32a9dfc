/*
 * Holds an SYTC frame whose content goes unchanged to the ID3UnableToDecodeYetFrame base. This
 * class adds only the identifier, frame type and display strings.
 */
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3SynchronizedTempoCodesFrame : ID3UnableToDecodeYetFrame
	{
		private const string FrameIdentifier = "SYTC";

		/// <summary>
		/// The raw bytes are handed to the base without being inspected here.
		/// </summary>
		internal ID3SynchronizedTempoCodesFrame(byte[] frameContent) : base(frameContent)
		{
		}

		public override string FrameID
		{
			get
			{
				return ID3SynchronizedTempoCodesFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.SynchronizedTempoCodes;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Synced Tempo";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Synchronized tempo codes";
			}
		}
	}
}
