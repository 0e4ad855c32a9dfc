namespace HundredMilesSoftware.UltraID3Lib
{
    /// <summary>
    /// Represents a POSS ID3v2.3 frame.
    /// </summary>
    public class ID3v23PositionSychronizationFrame : ID3v23UnableToDecodeYetFrame
    {
		#region Constants
        /// <summary>
        /// This frame is not decoded; the base keeps its bytes as they are, and only the type and
        /// ID are passed on.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23PositionSychronization;
        private const string FRAME_ID = "POSS";
        private const string FRAME_NAME = "Position Sync";
        private const string FRAME_DESCRIPTION = "Position synchronisation frame";
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23PositionSychronizationFrame(byte[] frameBytes)
            : base(FRAME_TYPE, FRAME_ID, frameBytes)
		{
		}
		#endregion
    }
}
