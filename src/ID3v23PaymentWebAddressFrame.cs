/*
 * Defines the WPAY frame for ID3v2.3 tags, holding the web address for payment of the track. Each
 * constructor forwards the same type, ID, name, description and tag version to
 * ID3v2WebAddressFrame, with either the file bytes to decode, nothing, or an address to set. The
 * base classes keep the address as frame text and serialize it.
 */
namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents an WPAY ID3v2.3 frame.
	/// </summary>
    public class ID3v23PaymentWebAddressFrame : ID3v2WebAddressFrame
	{
		#region Constants
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23PaymentWebAddress;
        /// <summary>
        /// These values reach the base class through every constructor, so a change here applies to
        /// frames read from files and to frames created in code.
        /// </summary>
        private const string FRAME_ID = "WPAY";
        private const string FRAME_NAME = "Payment Web Address";
        private const string FRAME_DESCRIPTION = "Web address for payment of this track";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23PaymentWebAddressFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23PaymentWebAddress, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23PaymentWebAddressFrame()
            : base(ID3v2FrameTypes.ID3v23PaymentWebAddress, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webAddress">Payment web address.</param>
        public ID3v23PaymentWebAddressFrame(string webAddress)
            : base(ID3v2FrameTypes.ID3v23PaymentWebAddress, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23, webAddress)
        { }
        #endregion
	}
}
