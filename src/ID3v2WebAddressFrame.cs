namespace HundredMilesSoftware.UltraID3Lib
{
    /// <summary>
    /// Base class for ID3v2 frames that hold a web address.
    /// </summary>
    public abstract class ID3v2WebAddressFrame : ID3v2TextFrame
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameType">Frame type of frame being created from this call.</param>
        /// <param name="frameID">4 byte frame code.</param>
        /// <param name="frameName">Name of the frame type.</param>
        /// <param name="frameDescription">Description of the frame type.</param>
        /// <param name="tagVersion">Tag version of this frame.</param>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        protected ID3v2WebAddressFrame(ID3v2FrameTypes frameType, string frameID, string frameName, string frameDescription, ID3v2TagVersions tagVersion, byte[] frameBytes)
            : base(frameType, frameID, frameName, frameDescription, tagVersion, frameBytes)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameType">Frame type of frame being created from this call.</param>
        /// <param name="frameID">4 byte frame code.</param>
        /// <param name="frameName">Name of the frame type.</param>
        /// <param name="frameDescription">Description of the frame type.</param>
        /// <param name="tagVersion">Tag version of this frame.</param>
        protected ID3v2WebAddressFrame(ID3v2FrameTypes frameType, string frameID, string frameName, string frameDescription, ID3v2TagVersions tagVersion)
            : base(frameType, frameID, frameName, frameDescription, tagVersion)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameType">Frame type of frame being created from this call.</param>
        /// <param name="frameID">4 byte frame code.</param>
        /// <param name="frameName">Name of the frame type.</param>
        /// <param name="frameDescription">Description of the frame type.</param>
        /// <param name="tagVersion">Tag version of this frame.</param>
        /// <param name="webAddress">Web address to set.</param>
        protected ID3v2WebAddressFrame(ID3v2FrameTypes frameType, string frameID, string frameName, string frameDescription, ID3v2TagVersions tagVersion, string webAddress)
            : base(frameType, frameID, frameName, frameDescription, tagVersion)
        {
            // Set through the property rather than a field so the address is stored as the text
            // frame's Text and written back like any other text frame.
            this.WebAddress = webAddress;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the web address held by this frame.
        /// </summary>
        public string WebAddress
        {
            // The web address has no storage of its own; it is the Text of the base text frame, so
            // reading and writing either name changes the same value.
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }
        #endregion
    }
}
