namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Position synchronisation frame
    /// </summary>
    public class ID3PositionSychronizationFrame : ID3UnableToDecodeYetFrame {
        /// <summary>
        /// Frame identifier. The content is not decoded; the base class keeps the raw bytes.
        /// </summary>
        const string fFrameID = "POSS";

        /// <summary>
        /// The raw bytes are handed to the base class unchanged, so they are written back as they
        /// were read.
        /// </summary>
        internal ID3PositionSychronizationFrame(byte[] bits) : base(bits) {

        }

        /// <summary>
        /// Position synchronisation frame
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
                return FrameTypes.PositionSychronization;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Position Sync";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Position synchronisation frame";
            }
        }

    }
}
