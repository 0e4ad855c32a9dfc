/*
 * Maps the TRSO frame to an InternetRadioStationOwner string that passes straight through to the
 * inherited Text, and supplies the frame's identifier, type and display strings.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3InternetRadioStationOwnerFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TRSO";

        /// <summary>
        /// The parsing path: raw frame bytes go to the base class, which decodes the text.
        /// </summary>
        internal ID3InternetRadioStationOwnerFrame(byte[] frameBytes)
            : base(frameBytes)
        {
        }

        /// <summary>
        /// Creates an empty frame set to the chosen encoding for any owner name assigned later.
        /// </summary>
        public ID3InternetRadioStationOwnerFrame(TextEncodingTypes textEncodingType)
            : base(textEncodingType)
        {
        }

        /// <summary>
        /// Uses ISO-8859-1 whatever characters the owner name contains.
        /// </summary>
        public ID3InternetRadioStationOwnerFrame(string internetRadioStationOwner)
            : base(TextEncodingTypes.ISO88591)
        {
            Text = internetRadioStationOwner;
        }

        public override string FrameID
        {
            get
            {
                return ID3InternetRadioStationOwnerFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.InternetRadioStationOwner;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Net Radio Owner";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Internet radio station owner";
            }
        }

        public string InternetRadioStationOwner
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
