/*
 * Maps the TPE4 frame to an InterpretedBy string that passes straight through to the inherited
 * Text, and supplies the frame's identifier, type and display strings.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3InterpretedByFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TPE4";

        /// <summary>
        /// The parsing path: raw frame bytes go to the base class for decoding.
        /// </summary>
        internal ID3InterpretedByFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// Creates an empty frame set to the chosen encoding for any text assigned later.
        /// </summary>
        public ID3InterpretedByFrame(TextEncodingTypes textEncodingType)
            : base(textEncodingType)
        {
        }

        /// <summary>
        /// Uses ISO-8859-1 whatever characters the supplied name contains.
        /// </summary>
        public ID3InterpretedByFrame(string interpretedBy)
            : base(TextEncodingTypes.ISO88591)
        {
            Text = interpretedBy;
        }

        public override string FrameID
        {
            get
            {
                return ID3InterpretedByFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.InterpretedBy;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Mix Artist";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Interpreted, remixed, or otherwise modified by";
            }
        }

        public string InterpretedBy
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
