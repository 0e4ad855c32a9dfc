/*
 * Binds the ENCR identifier, frame type and display strings to the inherited undecoded-frame
 * handling. The raw bytes go directly to the base constructor.
 */
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3EncryptionMethodRegistrationFrame : ID3UnableToDecodeYetFrame
    {
        private const string FrameIDStr = "ENCR";

        /// <summary>
        /// Internal, and the class has no public constructor, so an instance only comes from
        /// parsing within this assembly.
        /// </summary>
        internal ID3EncryptionMethodRegistrationFrame(byte[] frameBytes)
          : base(frameBytes)
        {
        }

        public override string FrameID
        {
            get
            {
                return ID3EncryptionMethodRegistrationFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.EncryptionMethodRegistration;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Encryption Method";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Encryption method registration";
            }
        }
    }
}
