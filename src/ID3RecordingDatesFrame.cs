namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Recording Dates Frame
    /// </summary>
    public class ID3RecordingDatesFrame : ID3TextEncodingFrame {
        /// <summary>
        /// Frame identifier. The dates are free text and are not parsed or checked.
        /// </summary>
        const string fFrameID = "TRDA";

        internal ID3RecordingDatesFrame(byte[] frameBytes) : base(frameBytes) {

        }

        /// <summary>
        /// Creates a new recording dates frame
        /// </summary>
        public ID3RecordingDatesFrame() : base(TextEncodingTypes.ISO88591) {
        }

        /// <summary>
        /// Creates a new recording dates frame
        /// </summary>
        /// <param name="recordingDates">Recording dates</param>
        public ID3RecordingDatesFrame(string recordingDates) : base(TextEncodingTypes.ISO88591) {
            // The text is stored as given. It uses ISO-8859-1 unless the frame was read from bytes
            // in another encoding.
            this.Text = recordingDates;
        }

        /// <summary>
        /// Recording Date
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
                return FrameTypes.RecordingDates;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Recording Dates";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Recording dates";
            }
        }

        /// <summary>
        /// Gets and sets the Recording dates
        /// </summary>
        public string RecordingDates {
            get {
                // Another name for the base Text, so the value and the encoded frame cannot drift
                // apart.
                return this.Text;
            }

            set {
                this.Text = value;
            }
        }

    }
}
