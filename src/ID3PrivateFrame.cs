using System;
using System.IO;
namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Private Frame
    /// </summary>
    public class ID3PrivateFrame : ID3Frame {
        /// <summary>
        /// Frame identifier written to the tag; it selects this class when a frame is read.
        /// </summary>
        const string fFrameID = "PRIV";

        string mOwnerIdentifier;
        byte[] mPrivateData = new byte[0];

        /// <summary>
        /// The layout is an ISO-8859-1 owner identifier ending in a zero byte, followed by the
        /// binary data. The owner text is taken up to the first zero byte; everything after that
        /// byte is private data.
        /// </summary>
        internal ID3PrivateFrame(byte[] rawBytes) {
            int indexOfNullChar = Array.IndexOf(rawBytes, ID3Helper.NullByte());
            // ISO-8859-1 keeps a one-to-one mapping between bytes and characters.
            this.mOwnerIdentifier = new string(ID3Helper.Latin1Encoding().GetChars(rawBytes, 0, indexOfNullChar));
            this.mPrivateData = ID3Helper.SubArray(rawBytes, indexOfNullChar + 1);
        }

        /// <summary>
        /// Creates a new private frame
        /// </summary>
        public ID3PrivateFrame() {
        }

        /// <summary>
        /// Creates a new private frame
        /// </summary>
        /// <param name="ownerIdentifier">Identifies the owner of the binary data</param>
        /// <param name="privateData">Binary data</param>
        public ID3PrivateFrame(string ownerIdentifier, byte[] privateData) {
            // The caller's array is stored as given, not copied. Later changes to that array show
            // up in the frame.
            this.mOwnerIdentifier = ownerIdentifier;
            this.mPrivateData = privateData;
        }

        /// <summary>
        /// Private Frame
        /// </summary>
        public override string FrameID {
            get {
                return fFrameID;
            }
        }

        /// <summary>
        /// Gets the type of this frame
        /// </summary>
        public override FrameTypes FrameType {
            get {
                return FrameTypes.Private;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Private";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Private binary data";
            }
        }

        /// <summary>
        /// Gets and sets the owner identifier of the binary data
        /// </summary>
        /// <value>The owner identifier</value>
        public string OwnerIdentifier {
            get {
                return this.mOwnerIdentifier;
            }
            set {
                this.mOwnerIdentifier = value;
            }
        }

        /// <summary>
        /// Gets and sets the binary data
        /// </summary>
        public byte[] PrivateData {
            get {
                return this.mPrivateData;
            }
            set {
                this.mPrivateData = value;
            }
        }

        internal override byte[] GetFrameBytes() {
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter binaryWriter = new BinaryWriter(memoryStream);

            // The owner is encoded with the same code page as on reading, so the bytes survive a
            // read and write round trip.
            byte[] ownerIdentifierBytes = ID3Helper.Latin1Encoding().GetBytes(this.mOwnerIdentifier);


            // owner identifier
            binaryWriter.Write(ownerIdentifierBytes);
            // The zero byte ends the owner identifier. Without it, readers could not tell where
            // the owner stops and the binary data begins.
            binaryWriter.Write(ID3Helper.NullByte());

            // private data
            binaryWriter.Write(this.mPrivateData);

            return (memoryStream.ToArray());
        }

        /// <summary>
        /// Gets whether this frame is set
        /// </summary>
        public override bool IsSet {
            get {
                bool fReturn;

                // Both parts are needed: a non-empty owner and at least one data byte.
                if (!string.IsNullOrEmpty(this.mOwnerIdentifier) && (this.mPrivateData.Length > 0)) {
                    fReturn = true;
                } else {
                    fReturn = false;
                }

                return (fReturn);
            }
        }

        /// <summary>
        /// Gets this private frame as a string
        /// </summary>
        /// <returns>A string that represents this private frame</returns>
        public override string ToString() {
            return string.Format("Owner Identifier: '{0}'; Length of Private Data: {1}", this.mOwnerIdentifier, this.mPrivateData.Length);
        }

    }
}
