namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an TOLY ID3v2.3 frame.
	/// </summary>
    public class ID3v23OriginalLyricistFrame : ID3v2OriginalLyricistFrame
	{
		#region Constants
        /// <summary>
        /// Only FRAME_ID is used by the constructors; keep the type and version constants equal to
        /// the literals passed to the base.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OriginalLyricist;
        private const string FRAME_ID = "TOLY";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OriginalLyricistFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23OriginalLyricist, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="textEncodingType">Specifies how to encode Unicode text data. Not meant for other text encodings.</param>
        public ID3v23OriginalLyricistFrame(TextEncodingTypes textEncodingType)
            : base(ID3v2FrameTypes.ID3v23OriginalLyricist, FRAME_ID, ID3v2TagVersions.ID3v23, textEncodingType)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="originalLyricist">Text lyricist(s) / text writer(s) of the original film or TV production.</param>
        public ID3v23OriginalLyricistFrame(string originalLyricist)
            : base(ID3v2FrameTypes.ID3v23OriginalLyricist, FRAME_ID, ID3v2TagVersions.ID3v23, originalLyricist)
        { }
        #endregion
	}
}
