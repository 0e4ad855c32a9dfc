namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Publisher name frame
    /// </summary>
    public class ID3PublisherFrame : ID3TextEncodingFrame {
        /// <summary>
        /// Frame identifier written to the tag; it selects this class when a frame is read.
        /// </summary>
        const string fFrameID = "TPUB";

        internal ID3PublisherFrame(byte[] frameBytes) : base(frameBytes) {
        }

        /// <summary>
        /// Creates a new publisher frame
        /// </summary>
        public ID3PublisherFrame(TextEncodingTypes textEncodingType) : base(textEncodingType) {
        }

        /// <summary>
        /// Creates a new publisher frame
        /// </summary>
        /// <param name="publisher">Publisher</param>
        public ID3PublisherFrame(string publisher) : base(TextEncodingTypes.ISO88591) {
            // ISO-8859-1 is the default encoding; the other constructor lets the caller choose the
            // encoding.
            this.Text = publisher;
        }

        /// <summary>
        /// Publisher name frame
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
                return FrameTypes.Publisher;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Publisher";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Publisher name";
            }
        }

        /// <summary>
        /// Gets and sets the publisher
        /// </summary>
        public string Publisher {
            // Publisher is another name for the base Text, not a separate copy of it.
            get {
                return this.Text;
            }

            set {
                this.Text = value;
            }
        }

    }
}
