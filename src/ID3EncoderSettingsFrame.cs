/*
 * Maps the TSSE frame to an EncoderSettings string that reads and writes the inherited Text
 * directly, and supplies the frame's identifier, type and display names. All text encoding and
 * decoding is left to ID3TextEncodingFrame.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3EncoderSettingsFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TSSE";

        /// <summary>
        /// Used when a tag is parsed; the raw frame bytes are handed straight to the base class.
        /// </summary>
        internal ID3EncoderSettingsFrame(byte[] frameBytes)
          : base(frameBytes)
        {
        }

        public ID3EncoderSettingsFrame(TextEncodingTypes textEncodingType)
          : base(textEncodingType)
        {
        }

        /// <summary>
        /// This constructor always uses ISO-8859-1, whatever characters the settings string
        /// contains.
        /// </summary>
        public ID3EncoderSettingsFrame(string encoderSettings)
          : base(TextEncodingTypes.ISO88591)
        {
            Text = encoderSettings;
        }

        public override string FrameID
        {
            get
            {
                return ID3EncoderSettingsFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.EncoderSettings;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Encoder Settings";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Software/Hardware settings used for encoding";
            }
        }

        public string EncoderSettings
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
