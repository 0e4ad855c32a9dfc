using System;
using System.IO;
namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Reverb frame
    /// </summary>
    public class ID3ReverbFrame : ID3Frame {
        /// <summary>
        /// Frame identifier. The layout is fixed at 12 bytes.
        /// </summary>
        const string fFrameID = "RVRB";

        // Reverb left, reverb right
        short reverbLeftMS;
        short reverbRightMS;

        // Reverb bounces left, reverb bounces right
        byte reverbBouncesLeft;
        byte reverbBouncesRight;

        // Reverb feedback left to left, reverb feedback left to right, 
        // reverb feedback right to right, reverb feedback right to left
        byte reverbFeedbackLeftToLeft;
        byte reverbFeedbackLeftToRight;
        byte reverbFeedbackRightToRight;
        byte reverbFeedbackRightToLeft;

        // premix left to right, premix right to left
        byte premixLeftToRight;
        byte premixRightToLeft;

        /// <summary>
        /// Creates a new reverb frame
        /// </summary>
        public ID3ReverbFrame() {
        }

        /// <summary>
        /// Offsets 0 to 3 hold two 16-bit times, and bytes 4 to 11 each hold a single value. At
        /// least 12 bytes are required, because shorter input throws on indexing.
        /// </summary>
        internal ID3ReverbFrame(byte[] rawBytes) {

            // splits the array up into separate pieces...

            // -- part1 --
            // Reverb left (ms) 
            // Reverb right (ms)
            byte[] reverbLeftMSBytes = ID3Helper.SubArray(rawBytes, 0, 2);
            this.reverbLeftMS = ID3Helper.BytesToShort(reverbLeftMSBytes);
            byte[] reverbRightMSBytes = ID3Helper.SubArray(rawBytes, 2, 2);
            this.reverbRightMS = ID3Helper.BytesToShort(reverbRightMSBytes);

            // -- part2 --
            // BB 	Reverb bounces, left
            // BB 	Reverb bounces, right
            this.reverbBouncesLeft = rawBytes[4];
            this.reverbBouncesRight = rawBytes[5];

            // -- part3 --
            // xx	Reverb feedback, left to left
            // xx	Reverb feedback, left to right
            // xx 	Reverb feedback, right to right
            // xx	Reverb feedback, right to left
            this.reverbFeedbackLeftToLeft = rawBytes[6];
            this.reverbFeedbackLeftToRight = rawBytes[7];
            this.reverbFeedbackRightToRight = rawBytes[8];
            this.reverbFeedbackRightToLeft = rawBytes[9];

            // -- part4 --
            // xx	Premix left to right
            // xx	Premix right to left
            this.premixLeftToRight = rawBytes[10];
            this.premixRightToLeft = rawBytes[11];

        }

        /// <summary>
        /// Reverb frame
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
                return FrameTypes.Reverb;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Reverb";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Reverberation settings";
            }
        }

        /// <summary>
        /// Tells whether this frame has been set to useful values
        /// </summary>
        /// <value>True, if this frame has been set to useful values, otherwise false</value>
        public override bool IsSet {
            get {
                bool fReturn;

                // Any positive value marks the frame as set. If every field is zero, nothing is
                // worth writing.
                if (this.reverbLeftMS > 0) {
                    fReturn = true;
                } else if (this.reverbRightMS > 0) {
                    fReturn = true;
                } else if (this.reverbBouncesLeft > 0) {
                    fReturn = true;
                } else if (this.reverbBouncesRight > 0) {
                    fReturn = true;
                } else if (this.reverbFeedbackLeftToLeft > 0) {
                    fReturn = true;
                } else if (this.reverbFeedbackLeftToRight > 0) {
                    fReturn = true;
                } else if (this.reverbFeedbackRightToRight > 0) {
                    fReturn = true;
                } else if (this.reverbFeedbackRightToLeft > 0) {
                    fReturn = true;
                } else if (this.premixLeftToRight > 0) {
                    fReturn = true;
                } else if (this.premixRightToLeft > 0) {
                    fReturn = true;
                } else {
                    fReturn = false;
                }

                return (fReturn);
            }
        }

        internal override byte[] GetFrameBytes() {
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter binaryWriter = new BinaryWriter(memoryStream);

            // The write order mirrors the reading constructor byte for byte. The times go through
            // ID3Helper so that they use the same byte order ID3Helper.BytesToShort expects.
            binaryWriter.Write(ID3Helper.ShortToBytes(this.reverbLeftMS));
            binaryWriter.Write(ID3Helper.ShortToBytes(this.reverbRightMS));
            binaryWriter.Write(this.reverbBouncesLeft);
            binaryWriter.Write(this.reverbBouncesRight);
            binaryWriter.Write(this.reverbFeedbackLeftToLeft);
            binaryWriter.Write(this.reverbFeedbackLeftToRight);
            binaryWriter.Write(this.reverbFeedbackRightToRight);
            binaryWriter.Write(this.reverbFeedbackRightToLeft);
            binaryWriter.Write(this.premixLeftToRight);
            binaryWriter.Write(this.premixRightToLeft);

            return (memoryStream.ToArray());
        }

        /// <summary>
        /// Gets this reverb as a string
        /// </summary>
        /// <returns>String representation of this reverb frame</returns>
        public override string ToString() {
            return string.Format("Reverb Left (MS): {0}; Reverb Right (MS): {1}; Reverb Bounces Left: {2}; Reverb Bounces Right: {3}; Reverb Feedback Left To Left: {4}; Reverb Feedback Left To Right: {5}; Reverb Feedback Right To Right: {6}; Reverb Feedback Right To Left: {7}; Premix Left To Right: {8}; Premix Right To Left: {9}", this.reverbLeftMS, this.reverbRightMS, this.reverbBouncesLeft, this.reverbBouncesRight, this.reverbFeedbackLeftToLeft, this.reverbFeedbackLeftToRight, this.reverbFeedbackRightToRight, this.reverbFeedbackRightToLeft, this.premixLeftToRight, this.premixRightToLeft);
        }

        /// <summary>
        /// Gets and sets Reverb left (MS)
        /// </summary>
        public short ReverbLeftMS {
            get {
                return this.reverbLeftMS;
            }
            set {
                this.reverbLeftMS = value;
            }
        }

        /// <summary>
        /// Gets and sets Reverb right (MS)
        /// </summary>
        public short ReverbRightMS {
            get {
                return this.reverbRightMS;
            }
            set {
                this.reverbRightMS = value;
            }
        }

        /// <summary>
        /// Gets and sets reverb bounces to left
        /// </summary>
        public byte ReverbBouncesLeft {
            get {
                return this.reverbBouncesLeft;
            }
            set {
                this.reverbBouncesLeft = value;
            }
        }

        /// <summary>
        /// Gets and sets reverb bounces to right
        /// </summary>
        public byte ReverbBouncesRight {
            get {
                return this.reverbBouncesRight;
            }
            set {
                this.reverbBouncesRight = value;
            }
        }

        /// <summary>
        /// Gets and sets Reverb feedback, left to left
        /// </summary>
        public byte ReverbFeedbackLeftToLeft {
            get {
                return this.reverbFeedbackLeftToLeft;
            }
            set {
                this.reverbFeedbackLeftToLeft = value;
            }
        }

        /// <summary>
        /// Gets and sets Reverb feedback, left to right
        /// </summary>
        public byte ReverbFeedbackLeftToRight {
            get {
                return this.reverbFeedbackLeftToRight;
            }
            set {
                this.reverbFeedbackLeftToRight = value;
            }
        }

        /// <summary>
        /// Gets and sets Reverb feedback, right to right
        /// </summary>
        public byte ReverbFeedbackRightToRight {
            get {
                return this.reverbFeedbackRightToRight;
            }
            set {
                this.reverbFeedbackRightToRight = value;
            }
        }

        /// <summary>
        /// Gets and sets Reverb feedback, right to left
        /// </summary>
        public byte ReverbFeedbackRightToLeft {
            get {
                return this.reverbFeedbackRightToLeft;
            }
            set {
                this.reverbFeedbackRightToLeft = value;
            }
        }

        /// <summary>
        /// Gets and sets Premix left to right
        /// </summary>
        public byte PremixLeftToRight {
            get {
                return this.premixLeftToRight;
            }
            set {
                this.premixLeftToRight = value;
            }
        }

        /// <summary>
        /// Gets and sets Premix right to left
        /// </summary>
        public byte PremixRightToLeft {
            get {
                return this.premixRightToLeft;
            }
            set {
                this.premixRightToLeft = value;
            }
        }
    }
}
