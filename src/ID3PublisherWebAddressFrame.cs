namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Publisher Web Address Frame
    /// </summary>
    public class ID3PublisherWebAddressFrame : ID3WebAddressFrame {
        /// <summary>
        /// Frame identifier written to the tag; it selects this class when a frame is read.
        /// </summary>
        const string fFrameID = "WPUB";

        internal ID3PublisherWebAddressFrame(byte[] frameBytes) : base(frameBytes) {
        }

        /// <summary>
        /// Creates a new publisher web address frame
        /// </summary>
        public ID3PublisherWebAddressFrame() {
        }

        /// <summary>
        /// Creates a new publisher web address frame
        /// </summary>
        /// <param name="webAddress">Web address</param>
        public ID3PublisherWebAddressFrame(string webAddress) {
            // The address is kept in Text, which the web address base class stores and writes.
            this.Text = webAddress;
        }

        /// <summary>
        /// Publisher web address frame
        /// </summary>
        public override string FrameID {
            get {
                return fFrameID;
            }
        }

        /// <summary>
        /// Gets the type of this frame
        /// </summary>
        public override FrameTypes FrameType {
            get {
                return FrameTypes.PublisherWebAddress;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Publisher Web Page";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Official web page of publisher";
            }
        }

    }
}
