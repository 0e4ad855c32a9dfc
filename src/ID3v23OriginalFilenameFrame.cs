namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an TOFN ID3v2.3 frame.
	/// </summary>
    public class ID3v23OriginalFileNameFrame : ID3v2OriginalFileNameFrame
	{
		#region Constants
        /// <summary>
        /// Only FRAME_ID is read below; the type and version are repeated literally in each
        /// constructor.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OriginalFileName;
        private const string FRAME_ID = "TOFN";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OriginalFileNameFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23OriginalFileName, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23OriginalFileNameFrame()
            : base(ID3v2FrameTypes.ID3v23OriginalFileName, FRAME_ID, ID3v2TagVersions.ID3v23)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="originalFileName">Filename of the original media or other file </param>
        public ID3v23OriginalFileNameFrame(string originalFileName)
            : base(ID3v2FrameTypes.ID3v23OriginalFileName, FRAME_ID, ID3v2TagVersions.ID3v23, originalFileName)
        { }
        #endregion
	}
}
