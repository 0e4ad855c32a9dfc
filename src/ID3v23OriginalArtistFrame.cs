namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an TOPE ID3v2.3 frame.
	/// </summary>
    public class ID3v23OriginalArtistFrame : ID3v2OriginalArtistFrame
	{
		#region Constants
        /// <summary>
        /// Only FRAME_ID is used by the constructors; the type and version constants must match the
        /// literals passed to the base.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OriginalArtist;
        private const string FRAME_ID = "TOPE";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OriginalArtistFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23OriginalArtist, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="textEncodingType">Specifies how to encode Unicode text data. Not meant for other text encodings.</param>
        public ID3v23OriginalArtistFrame(TextEncodingTypes textEncodingType)
            : base(ID3v2FrameTypes.ID3v23OriginalArtist, FRAME_ID, ID3v2TagVersions.ID3v23, textEncodingType)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="originalArtist">Text to set as the original artist</param>
        public ID3v23OriginalArtistFrame(string originalArtist)
            : base(ID3v2FrameTypes.ID3v23OriginalArtist, FRAME_ID, ID3v2TagVersions.ID3v23, originalArtist)
        { }
        #endregion
	}
}
