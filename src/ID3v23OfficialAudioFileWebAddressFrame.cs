namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an WOAF ID3v2.3 frame.
	/// </summary>
    public class ID3v23OfficialAudioFileWebAddressFrame : ID3v2OfficialAudioFileWebAddressFrame
	{
		#region Constants
        /// <summary>
        /// Only FRAME_ID is read by the constructors; the type and version are repeated literally
        /// in each base call and must match these values.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OfficialAudioFileWebAddress;
        private const string FRAME_ID = "WOAF";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OfficialAudioFileWebAddressFrame(byte[] frameBytes)
			: base(ID3v2FrameTypes.ID3v23OfficialAudioFileWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
        public ID3v23OfficialAudioFileWebAddressFrame()
			: base(ID3v2FrameTypes.ID3v23OfficialAudioFileWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23)
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="webAddress">Official audio file web address.</param>
        public ID3v23OfficialAudioFileWebAddressFrame(string webAddress)
            : base(ID3v2FrameTypes.ID3v23OfficialAudioFileWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23, webAddress)
		{ }
		#endregion
	}
}
