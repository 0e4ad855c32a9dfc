/*
 * Maps the TOWN frame to a FileOwner string that reads and writes the inherited Text directly, and
 * supplies the frame's identifier, type and display strings.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3FileOwnerFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TOWN";

        /// <summary>
        /// The parsing path: raw frame bytes go to the base class, which decodes the text.
        /// </summary>
        internal ID3FileOwnerFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// Creates an empty frame whose later Text uses the chosen encoding.
        /// </summary>
        public ID3FileOwnerFrame(TextEncodingTypes textEncodingType)
            : base(textEncodingType)
        {
        }

        /// <summary>
        /// Starts with ISO-8859-1 encoding whatever characters the owner name contains.
        /// </summary>
        public ID3FileOwnerFrame(string fileOwner)
            : base(TextEncodingTypes.ISO88591)
        {
            Text = fileOwner;
        }

        public override string FrameID
        {
            get
            {
                return ID3FileOwnerFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.FileOwner;
            }
        }

        public override string FrameName
        {
            get
            {
                return "File Owner";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "File owner/licensee";
            }
        }

        public string FileOwner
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
