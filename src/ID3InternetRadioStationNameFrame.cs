/*
 * Maps the TRSN frame to an InternetRadioStationName string that reads and writes the inherited
 * Text directly, and supplies the frame's identifier, type and display strings.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3InternetRadioStationNameFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TRSN";

        /// <summary>
        /// The parsing path: raw frame bytes are handed to the base class, which decodes the text.
        /// </summary>
        internal ID3InternetRadioStationNameFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// Creates an empty frame set to the chosen encoding for any station name assigned later.
        /// </summary>
        public ID3InternetRadioStationNameFrame(TextEncodingTypes textEncodingType)
            : base(textEncodingType)
        {
        }

        /// <summary>
        /// Uses ISO-8859-1 whatever characters the station name contains.
        /// </summary>
        public ID3InternetRadioStationNameFrame(string internetRadioStationName)
            : base(TextEncodingTypes.ISO88591)
        {
            Text = internetRadioStationName;
        }

        public override string FrameID
        {
            get
            {
                return ID3InternetRadioStationNameFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.InternetRadioStationName;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Net Radio Station";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Internet radio station name";
            }
        }

        public string InternetRadioStationName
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
