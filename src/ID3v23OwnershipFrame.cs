namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an OWNE ID3v2.3 frame.
	/// </summary>
    public class ID3v23OwnershipFrame : ID3v23UnableToDecodeYetFrame
    {
		#region Constants
        /// <summary>
        /// This frame is not decoded; the base keeps its bytes as they are, and only the type and
        /// ID are passed on, so the name and description stay local.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23Ownership;
        private const string FRAME_ID = "OWNE";
        private const string FRAME_NAME = "Ownership";
        private const string FRAME_DESCRIPTION = "Ownership frame";
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OwnershipFrame(byte[] frameBytes)
            : base(FRAME_TYPE, FRAME_ID, frameBytes)
		{
		}
		#endregion
    }
}
