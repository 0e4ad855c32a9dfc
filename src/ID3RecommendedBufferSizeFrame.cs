using System;
namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Recommended Buffer Size frame
    /// </summary>
    public class ID3RecommendedBufferSizeFrame : ID3UnableToDecodeYetFrame {
        /// <summary>
        /// Frame identifier. The content is not decoded; the base class keeps the raw bytes.
        /// </summary>
        const string fFrameID = "RBUF";

        /// <summary>
        /// The raw bytes are handed to the base class unchanged, so they are written back as they
        /// were read.
        /// </summary>
        internal ID3RecommendedBufferSizeFrame(byte[] bits) : base(bits) {

        }

        /// <summary>
        /// Recommended Buffer Size frame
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
                return FrameTypes.RecommendedBufferSize;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Buffer Size";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Recommended buffer size";
            }
        }

    }
}
