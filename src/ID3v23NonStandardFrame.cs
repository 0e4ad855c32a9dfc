namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
    /// Represents any ID3v2.3 frame that is non-standard.
	/// </summary>
    public class ID3v23NonStandardFrame : ID3v2NonStandardFrame
	{
		#region Constants
        /// <summary>
        /// The constants record the type and version for reference; the constructor below passes
        /// the same values straight to the base, so changing only these has no effect.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23NonStandard;
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
		#endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        public ID3v23NonStandardFrame(string frameID, byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23NonStandard, frameID, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        #endregion
	}
}
