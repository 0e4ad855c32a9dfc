namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an WOAR ID3v2.3 frame.
	/// </summary>
    public class ID3v23OfficialArtistWebAddressFrame : ID3v2OfficialArtistWebAddressFrame
	{
		#region Constants
        /// <summary>
        /// These constants name the frame; the constructors pass the type and version literally and
        /// only FRAME_ID is used, so all three must be kept in step by hand.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OfficialArtistWebAddress;
        private const string FRAME_ID = "WOAR";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OfficialArtistWebAddressFrame(byte[] frameBytes)
			: base(ID3v2FrameTypes.ID3v23OfficialArtistWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
        public ID3v23OfficialArtistWebAddressFrame()
			: base(ID3v2FrameTypes.ID3v23OfficialArtistWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23)
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="webAddress">Official web page of the artist(s) / performer(s).</param>
        public ID3v23OfficialArtistWebAddressFrame(string webAddress)
            : base(ID3v2FrameTypes.ID3v23OfficialArtistWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23, webAddress)
		{ }
		#endregion
	}
}
