/*
 * Maps the TSRC frame to a string that reads and writes the inherited Text directly, and supplies
 * the frame's identifier, type and display strings. Both public constructors fix the encoding at
 * ISO-8859-1.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3InternationalStandardRecordingCodeFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TSRC";

        /// <summary>
        /// The parsing path: the raw bytes go to the base class, which decodes the text in whatever
        /// encoding the frame declares.
        /// </summary>
        internal ID3InternationalStandardRecordingCodeFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// Unlike most text frames here, there is no constructor that takes an encoding; frames
        /// built in code start as ISO-8859-1.
        /// </summary>
        public ID3InternationalStandardRecordingCodeFrame()
            : base(TextEncodingTypes.ISO88591)
        {
        }

        public ID3InternationalStandardRecordingCodeFrame(string internationalStandardRecordingCode)
            : base(TextEncodingTypes.ISO88591)
        {
            // The code text is stored as given, with no check on its format.
            Text = internationalStandardRecordingCode;
        }

        public override string FrameID
        {
            get
            {
                return ID3InternationalStandardRecordingCodeFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.InternationalStandardRecordingCode;
            }
        }

        public override string FrameName
        {
            get
            {
                return "ISR Code";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "International Standard Recording Code";
            }
        }

        public string InternationalStandardRecordingCode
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
