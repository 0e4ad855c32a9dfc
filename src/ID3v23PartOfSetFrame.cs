namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
    /// Represents a TPOS ID3v2.3 frame.
	/// </summary>
    public class ID3v23PartOfSetFrame : ID3v2PartOfSetFrame
	{
		#region Constants
        /// <summary>
        /// Only FRAME_ID is read below; the type and version are repeated literally in each
        /// constructor.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23PartOfSet;
        private const string FRAME_ID = "TPOS";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23PartOfSetFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23PartOfSet, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23PartOfSetFrame()
            : base(ID3v2FrameTypes.ID3v23PartOfSet, FRAME_ID, ID3v2TagVersions.ID3v23)
        { 
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="partNum">Set the part number.</param>
        public ID3v23PartOfSetFrame(byte partNum)
            : base(ID3v2FrameTypes.ID3v23PartOfSet, FRAME_ID, ID3v2TagVersions.ID3v23, partNum)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="partNum">Set the part number.</param>
        /// <param name="partCount">Set the part count.</param>
        public ID3v23PartOfSetFrame(byte partNum, byte partCount)
            : base(ID3v2FrameTypes.ID3v23PartOfSet, FRAME_ID, ID3v2TagVersions.ID3v23, partNum, partCount)
        {
        }
        #endregion
	}
}
