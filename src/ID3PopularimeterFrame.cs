using System;
using System.IO;
namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Popuarimeter frame
    /// </summary>
    public class ID3PopularimeterFrame : ID3PlayCounterFrame {
        /// <summary>
        /// Frame identifier written to the tag; it selects this class when a frame is read.
        /// </summary>
        const string fFrameID = "POPM";

        byte? mRating;
        string mEMailAddress;

        /// <summary>
        /// The expected layout is e-mail text, a zero byte, one rating byte, then the counter
        /// bytes. If no zero byte is present, IndexOf returns -1 and GetChars throws. Any such
        /// failure is recorded in Exceptions and the properties stay unset.
        /// </summary>
        internal ID3PopularimeterFrame(byte[] rawBytes) {

            try {
                int indexOfNullChar = Array.IndexOf(rawBytes, ID3Helper.NullByte());
                // ISO-8859-1 maps each byte to exactly one character.
                string emailAddress = new string(ID3Helper.Latin1Encoding().GetChars(rawBytes, 0, indexOfNullChar));
                byte rating = rawBytes[indexOfNullChar + 1];
                byte[] counterBytes = ID3Helper.SubArray(rawBytes, indexOfNullChar + 2);
                int counter = ID3Helper.BytesToInt(counterBytes);

                this.EMailAddress = emailAddress;
                this.Rating = rating;
                // Goes through the Counter member inherited from the play counter frame.
                this.Counter = counter;
            } catch (System.Exception) {
                Exceptions.Add(new ID3v2InvalidFrameDataException(this));
            }

        }

        /// <summary>
        /// Creates a new popularimeter frame
        /// </summary>
        public ID3PopularimeterFrame() {
        }

        /// <summary>
        /// Creates a new popularimeter frame
        /// </summary>
        /// <param name="rating">Rating</param>
        /// <param name="counter">Number of times file has been played</param>
        /// <param name="eMailAddress">E-mail address</param>
        public ID3PopularimeterFrame(byte rating, int counter, string eMailAddress) {
            // Rating and e-mail are stored directly; the counter goes through the inherited
            // member.
            this.mRating = rating;
            this.Counter = counter;
            this.mEMailAddress = eMailAddress;
        }

        /// <summary>
        /// Popularimeter frame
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
                return FrameTypes.Popularimeter;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Popularimeter";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Popularimeter";
            }
        }

        /// <summary>
        /// Gets and sets the rating
        /// </summary>
        public byte? Rating {
            get {
                return this.mRating;
            }
            set {
                this.mRating = value;
            }
        }

        /// <summary>
        /// Gets and sets the E-mail Address
        /// </summary>
        public string EMailAddress {
            get {
                return this.mEMailAddress;
            }

            set {
                this.mEMailAddress = value;
            }
        }

        /// <summary>
        /// Gets this popularimeter frame as a string
        /// </summary>
        /// <returns>String representation of this popularimeter frame</returns>
        public override string ToString() {
            return string.Format("Counter: {0}; Rating: {1}; E-Mail: '{2}'", ID3Helper.NullableToObject(Counter), ID3Helper.NullableToObject(mRating), mEMailAddress);
        }

        /// <summary>
        /// Tells whether this frame has been set to useful values
        /// </summary>
        /// <value>True, if this frame has been set to useful values, otherwise false</value>
        public override bool IsSet {
            get {
                bool fReturn;

                // All three conditions must hold: a rating, a non-empty e-mail, and a counter that
                // the base class considers set.
                if (mRating.HasValue) {
                    if (!string.IsNullOrEmpty(mEMailAddress)) {
                        if (base.IsSet) {
                            fReturn = true;
                        } else {
                            fReturn = false;
                        }
                    } else {
                        fReturn = false;
                    }
                } else {
                    fReturn = false;
                }

                return (fReturn);
            }
        }

        /// <summary>
        /// Writes the same layout that the reading constructor expects. Rating must have a value,
        /// because .Value throws on null.
        /// </summary>
        internal override byte[] GetFrameBytes() {
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter binaryWriter = new BinaryWriter(memoryStream);

            byte[] emailBytes = ID3Helper.Latin1Encoding().GetBytes(this.mEMailAddress);
            // The counter encoding comes from the play counter base class, so it matches how that
            // frame writes its counter.
            byte[] counterBytes = base.GetFrameBytes();

            binaryWriter.Write(emailBytes);
            binaryWriter.Write(ID3Helper.NullByte());
            binaryWriter.Write(this.mRating.Value);

            // counter
            binaryWriter.Write(counterBytes);

            return (memoryStream.ToArray());
        }

    }
}
