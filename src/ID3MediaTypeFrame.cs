/*
 * Maps the TMED frame to a MediaType string that reads and writes the inherited Text directly, and
 * supplies the frame's identifier, type and display strings. Both public constructors use
 * ISO-8859-1.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3MediaTypeFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TMED";

        /// <summary>
        /// The parsing path: the raw bytes go to the base class, which decodes the text in the
        /// frame's declared encoding.
        /// </summary>
        internal ID3MediaTypeFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// There is no constructor that takes an encoding; frames built in code start as
        /// ISO-8859-1.
        /// </summary>
        public ID3MediaTypeFrame()
            : base(TextEncodingTypes.ISO88591)
        {
        }

        public ID3MediaTypeFrame(string mediaType)
            : base(TextEncodingTypes.ISO88591)
        {
            Text = mediaType;
        }

        public override string FrameID
        {
            get
            {
                return ID3MediaTypeFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.MediaType;
            }
        }


        public override string FrameName
        {
            get
            {
                return "Media Type";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Media type";
            }
        }

        public string MediaType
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
