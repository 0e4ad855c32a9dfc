namespace HundredMilesSoftware.UltraID3Lib
{
    /// <summary>
    /// Represents an WOAS ID3v2.3 frame.
    /// </summary>
    public class ID3v23OfficialAudioSourceWebAddressFrame : ID3v2OfficialAudioSourceWebAddressFrame
    {
        #region Constants
        /// <summary>
        /// Only FRAME_ID is read below; the type and version appear again literally in each
        /// constructor, so any change must be made in both places.
        /// </summary>
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OfficialAudioSourceWebAddress;
        private const string FRAME_ID = "WOAS";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OfficialAudioSourceWebAddressFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23OfficialAudioSourceWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23OfficialAudioSourceWebAddressFrame()
            : base(ID3v2FrameTypes.ID3v23OfficialAudioSourceWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webAddress">Official audio source web address.</param>
        public ID3v23OfficialAudioSourceWebAddressFrame(string webAddress)
            : base(ID3v2FrameTypes.ID3v23OfficialAudioSourceWebAddress, FRAME_ID, ID3v2TagVersions.ID3v23, webAddress)
        { }
        #endregion
    }
}
