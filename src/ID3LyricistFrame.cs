/*
 * Maps the TEXT frame to a Lyricist string that passes straight through to the inherited Text, and
 * supplies the frame's identifier, type and display strings.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3LyricistFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TEXT";

        /// <summary>
        /// The parsing path: raw frame bytes go to the base class for decoding.
        /// </summary>
        internal ID3LyricistFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// Creates an empty frame set to the chosen encoding for any text assigned later.
        /// </summary>
        public ID3LyricistFrame(TextEncodingTypes textEncodingType)
            : base(textEncodingType)
        {
        }

        /// <summary>
        /// Uses ISO-8859-1 whatever characters the lyricist name contains.
        /// </summary>
        public ID3LyricistFrame(string lyricist)
            : base(TextEncodingTypes.ISO88591)
        {
            Text = lyricist;
        }

        public override string FrameID
        {
            get
            {
                return ID3LyricistFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.Lyricist;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Lyricist";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Lyricist/text writer";
            }
        }

        public string Lyricist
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
