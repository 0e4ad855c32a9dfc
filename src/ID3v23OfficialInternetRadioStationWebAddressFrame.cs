/*
 * Defines the WORS frame for ID3v2.3 tags, holding the official web page of an internet radio
 * station. Its three constructors pass the same frame type, ID, name, description and tag version
 * to ID3v2WebAddressFrame. They differ only in whether the frame decodes bytes read from a file,
 * starts empty, or starts from a given address. Storing the address as frame text and turning it
 * back into bytes are left to the base classes.
 */
namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an WORS ID3v2.3 frame.
	/// </summary>
    public class ID3v23OfficialInternetRadioStationWebAddressFrame : ID3v2WebAddressFrame
	{
		#region Constants
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23OfficialInternetRadioStationWebAddress;
        /// <summary>
        /// Every constructor hands FRAME_ID, FRAME_NAME and FRAME_DESCRIPTION to the base class, so
        /// editing one changes what every instance of this frame reports and writes.
        /// </summary>
        private const string FRAME_ID = "WORS";
        private const string FRAME_NAME = "Radio Page Web Page";
        private const string FRAME_DESCRIPTION = "Official web page of internet radio station";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23OfficialInternetRadioStationWebAddressFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23OfficialInternetRadioStationWebAddress, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23OfficialInternetRadioStationWebAddressFrame()
            : base(ID3v2FrameTypes.ID3v23OfficialInternetRadioStationWebAddress, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webAddress">Official internet radio station web address.</param>
        public ID3v23OfficialInternetRadioStationWebAddressFrame(string webAddress)
            : base(ID3v2FrameTypes.ID3v23OfficialInternetRadioStationWebAddress, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23, webAddress)
        { }
        #endregion
	}
}
