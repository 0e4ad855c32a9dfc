/*
 * Maps the TFLT frame to a FileType string that passes straight through to the inherited Text, and
 * supplies the frame's identifier, type and display strings.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3FileTypeFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TFLT";

        /// <summary>
        /// The parsing path: the raw bytes are handed unchanged to the base class.
        /// </summary>
        internal ID3FileTypeFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// Creates an empty frame set to the given encoding for any text assigned later.
        /// </summary>
        public ID3FileTypeFrame(TextEncodingTypes textEncodingType)
            : base(textEncodingType)
        {
        }

        /// <summary>
        /// Uses ISO-8859-1 for the supplied file type text.
        /// </summary>
        public ID3FileTypeFrame(string fileType)
            : base(TextEncodingTypes.ISO88591)
        {
            Text = fileType;
        }

        public override string FrameID
        {
            get
            {
                return ID3FileTypeFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.FileType;
            }
        }

        public override string FrameName
        {
            get
            {
                return "File Type";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "File type";
            }
        }

        public string FileType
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
