namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an TOAL ID3v2.3 frame.
	/// </summary>
    public class ID3v23OriginalAlbumFrame : ID3v2OriginalAlbumFrame
	{
		#region Constants
        /// <summary>
        /// Only FRAME_ID is read below; the type and version are repeated literally in each
        /// constructor and must stay equal to these.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OriginalAlbum;
        private const string FRAME_ID = "TOAL";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OriginalAlbumFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23OriginalAlbum, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="textEncodingType">Specifies how to encode Unicode text data. Not meant for other text encodings.</param>
        public ID3v23OriginalAlbumFrame(TextEncodingTypes textEncodingType)
            : base(ID3v2FrameTypes.ID3v23OriginalAlbum, FRAME_ID, ID3v2TagVersions.ID3v23, textEncodingType)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="originalAlbum">Text to set as the original album.</param>
        public ID3v23OriginalAlbumFrame(string originalAlbum)
            : base(ID3v2FrameTypes.ID3v23OriginalAlbum, FRAME_ID, ID3v2TagVersions.ID3v23, originalAlbum)
        { }
        #endregion
	}
}
