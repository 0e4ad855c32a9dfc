namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an TORY ID3v2.3 frame.
	/// </summary>
    public class ID3v23OriginalYearFrame : ID3v2OriginalYearFrame
	{
		#region Constants
        /// <summary>
        /// Only FRAME_ID is read below; the type and version are repeated literally in each
        /// constructor.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OriginalYear;
        private const string FRAME_ID = "TORY";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OriginalYearFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23OriginalYear, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23OriginalYearFrame()
            : base(ID3v2FrameTypes.ID3v23OriginalYear, FRAME_ID, ID3v2TagVersions.ID3v23)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="originalYear">Year the original track | album | CD was released. </param>
        public ID3v23OriginalYearFrame(string originalYear)
            : base(ID3v2FrameTypes.ID3v23OriginalYear, FRAME_ID, ID3v2TagVersions.ID3v23, originalYear)
        { }
        #endregion
	}
}
