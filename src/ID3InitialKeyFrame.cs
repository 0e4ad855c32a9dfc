/*
 * Maps the TKEY frame to an InitialKey string that reads and writes the inherited Text directly,
 * and supplies the frame's identifier, type and display strings.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3InitialKeyFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TKEY";

        /// <summary>
        /// The parsing path: the raw frame bytes go straight to the base class for decoding.
        /// </summary>
        internal ID3InitialKeyFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// Creates an empty frame set to the chosen encoding for any text assigned later.
        /// </summary>
        public ID3InitialKeyFrame(TextEncodingTypes textEncodingType)
            : base(textEncodingType)
        {
        }

        /// <summary>
        /// Uses ISO-8859-1 whatever characters the key string contains.
        /// </summary>
        public ID3InitialKeyFrame(string initialKey)
            : base(TextEncodingTypes.ISO88591)
        {
            Text = initialKey;
        }

        public override string FrameID
        {
            get
            {
                return ID3InitialKeyFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.InitialKey;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Initial Key";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Initial key";
            }
        }

        public string InitialKey
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }
    }
}
