/*
 * Reads and writes a relative volume adjustment frame that holds, for up to six channels (front
 * right, front left, back right, back left, center and bass), a direction flag, a 16-bit volume
 * change and a 16-bit peak. The internal constructor decodes a raw body whose first byte carries
 * one direction bit per channel and whose second byte gives the value width. It accepts only a
 * width of 16 and otherwise records an exception. The back, center and bass channels are decoded
 * only when the array is long enough. GetFrameBytes writes the same layout back with all six
 * channels, packing the flags through GetByte, while the public properties are plain field
 * accessors.
 */
using System;
using System.IO;
namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Relative volume adjustment frame
    /// </summary>
    public class ID3RelativeVolumeAdjustmentFrame : ID3Frame {
        /// <summary>
        /// Four-character identifier returned by FrameID.
        /// </summary>
        const string fFrameID = "RVAD";

        // right channel
        RelativeVolumeAdjustmentType rightChannelRelativeVolumeAdjustmentType;
        /// <summary>
        /// Magnitude of the front right change; the direction is kept apart in the adjustment type
        /// field above, and GetFrameBytes writes the two in different places (flag byte and value
        /// slot).
        /// </summary>
        short rightChannelRelativeVolumeChange;
        /// <summary>
        /// Front right peak, taken from offset 6 of the raw data when read.
        /// </summary>
        short rightChannelPeakVolume;
        /// <summary>
        /// Front left channel: direction from bit 0x2 of the first raw byte, change from offset 4
        /// and peak from offset 8.
        /// </summary>
        RelativeVolumeAdjustmentType leftChannelRelativeVolumeAdjustmentType;
        short leftChannelRelativeVolumeChange;
        short leftChannelPeakVolume;

        // back right channel
        RelativeVolumeAdjustmentType rightBackChannelRelativeVolumeAdjustmentType;
        /// <summary>
        /// Back right values are filled by the reader only when the raw data extends past offset
        /// 10; otherwise they keep the field defaults.
        /// </summary>
        short rightBackChannelRelativeVolumeChange;
        short rightBackChannelPeakVolume;
        /// <summary>
        /// Back left channel: direction from bit 0x8, change from offset 12 and peak from offset
        /// 16.
        /// </summary>
        RelativeVolumeAdjustmentType leftBackChannelRelativeVolumeAdjustmentType;
        short leftBackChannelRelativeVolumeChange;
        short leftBackChannelPeakVolume;

        // center channel
        RelativeVolumeAdjustmentType centerChannelRelativeVolumeAdjustmentType;
        /// <summary>
        /// Center values are read from offsets 18 and 20 only when the data extends past offset 18.
        /// </summary>
        short centerChannelRelativeVolumeChange;
        short centerChannelPeakVolume;

        // bass channel
        RelativeVolumeAdjustmentType bassChannelRelativeVolumeAdjustmentType;
        /// <summary>
        /// Bass values are read from offsets 22 and 24 only when the data extends past offset 22.
        /// </summary>
        short bassChannelRelativeVolumeChange;
        short bassChannelPeakVolume;

        // bits steam info
        byte bitsForRVChange;

        /// <summary>
        /// Creates a new relative volume adjustment frame
        /// </summary>
        public ID3RelativeVolumeAdjustmentFrame() {
            // The reader decodes 16-bit values only.
            this.bitsForRVChange = 16;
            // Every channel starts as a decrement of zero with a zero peak, so a new frame reports
            // IsSet false until some change or peak above zero is assigned.
            this.rightChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
            this.rightChannelRelativeVolumeChange = 0;
            this.rightChannelPeakVolume = 0;

            // left channel
            this.leftChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
            this.leftChannelRelativeVolumeChange = 0;
            this.leftChannelPeakVolume = 0;

            // back right channel
            this.rightBackChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
            this.rightBackChannelRelativeVolumeChange = 0;
            rightBackChannelPeakVolume = 0;
            leftBackChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
            leftBackChannelRelativeVolumeChange = 0;
            leftBackChannelPeakVolume = 0;

            // center channel
            centerChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
            centerChannelRelativeVolumeChange = 0;
            centerChannelPeakVolume = 0;

            // bass channel
            bassChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
            bassChannelRelativeVolumeChange = 0;
            bassChannelPeakVolume = 0;
        }

        /// <summary>
        /// Decodes the raw frame body. Byte 0 holds one direction bit per channel and byte 1 the
        /// bit width of each value. The values follow from offset 2 in the order right change, left
        /// change, right peak, left peak, then the same four for back right and back left, then
        /// center change and peak, then bass change and peak.
        /// </summary>
        internal ID3RelativeVolumeAdjustmentFrame(byte[] rawBytes) {

            // gets the bits describing the available change types
            byte channelBits = rawBytes[0];
            // Only a width of 16 is decoded; for any other width one entry is added to the
            // exception list and every channel field keeps its default, without the constructor
            // throwing.
            this.bitsForRVChange = rawBytes[1];

            if (this.bitsForRVChange == 16) {
                // Bytes per value: 16 / 8d = 2.0, rounded and converted to 2. Every offset below
                // is 2 plus a slot index times this length, so slot 3 (left peak) starts at 2 + 3
                // * 2 = 8.
                byte adjustmentLength = Convert.ToByte(Math.Round(this.bitsForRVChange / 8d));

                // parses right channel data
                if ((channelBits & 0x1) == 1) {
                    // A set bit 0x1 marks the right channel as an increment, a clear bit as a
                    // decrement; a flag byte of 0x03, for example, makes both front channels
                    // increments and leaves the rest as decrements.
                    this.rightChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Increment;
                } else {
                    this.rightChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
                }
                // Slot 0: the right change is bytes 2 and 3, converted by ID3Helper.BytesToShort,
                // which GetFrameBytes pairs with ID3Helper.ShortToBytes.
                byte[] rightChannelRelativeVolumeChangeBytes = ID3Helper.SubArray(rawBytes, 2 + 0 * adjustmentLength, adjustmentLength);
                this.rightChannelRelativeVolumeChange = ID3Helper.BytesToShort(rightChannelRelativeVolumeChangeBytes);
                // Slot 2, not slot 1: both changes come before both peaks, so the right peak
                // starts at offset 2 + 2 * 2 = 6.
                byte[] rightChannelPeakVolumeBytes = ID3Helper.SubArray(rawBytes, 2 + 2 * adjustmentLength, adjustmentLength);
                this.rightChannelPeakVolume = ID3Helper.BytesToShort(rightChannelPeakVolumeBytes);

                // left channel
                if ((channelBits & 0x2) == 2) {
                    this.leftChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Increment;
                } else {
                    this.leftChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
                }
                // Slot 1, bytes 4 and 5, right after the right change.
                byte[] leftChannelRelativeVolumeChangeBytes = ID3Helper.SubArray(rawBytes, 2 + 1 * adjustmentLength, adjustmentLength);
                this.leftChannelRelativeVolumeChange = ID3Helper.BytesToShort(leftChannelRelativeVolumeChangeBytes);
                // Slot 3, bytes 8 and 9, the last of the four front values.
                byte[] leftChannelPeakVolumeBytes = ID3Helper.SubArray(rawBytes, 2 + 3 * adjustmentLength, adjustmentLength);
                this.leftChannelPeakVolume = ID3Helper.BytesToShort(leftChannelPeakVolumeBytes);

                // back channels (only parsed if available)
                if (rawBytes.Length > 2 + 4 * adjustmentLength) {

                    // back right channel
                    if ((channelBits & 0x4) == 4) {
                        // The back channels are read only if the array is longer than 2 + 4 * 2 =
                        // 10 bytes; a 10-byte body carrying just the front channels leaves them at
                        // their defaults.
                        this.rightBackChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Increment;
                    } else {
                        this.rightBackChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
                    }
                    // Slots 4 and 6: back right change at offset 10 and peak at offset 14.
                    byte[] rightBackChannelRelativeVolumeChangeBytes = ID3Helper.SubArray(rawBytes, 2 + 4 * adjustmentLength, adjustmentLength);
                    this.rightBackChannelRelativeVolumeChange = ID3Helper.BytesToShort(rightBackChannelRelativeVolumeChangeBytes);
                    byte[] rightBackChannelPeakVolumeBytes = ID3Helper.SubArray(rawBytes, 2 + 6 * adjustmentLength, adjustmentLength);
                    this.rightBackChannelPeakVolume = ID3Helper.BytesToShort(rightBackChannelPeakVolumeBytes);

                    // back left channel
                    if ((channelBits & 0x8) == 8) {
                        leftBackChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Increment;
                    } else {
                        leftBackChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
                    }
                    // Slots 5 and 7: back left change at offset 12 and peak at offset 16,
                    // direction from bit 0x8.
                    byte[] leftBackChannelRelativeVolumeChangeBytes = ID3Helper.SubArray(rawBytes, 2 + 5 * adjustmentLength, adjustmentLength);
                    this.leftBackChannelRelativeVolumeChange = ID3Helper.BytesToShort(leftBackChannelRelativeVolumeChangeBytes);
                    byte[] leftBackChannelPeakVolumeBytes = ID3Helper.SubArray(rawBytes, 2 + 7 * adjustmentLength, adjustmentLength);
                    this.leftBackChannelPeakVolume = ID3Helper.BytesToShort(leftBackChannelPeakVolumeBytes);

                    // center channel (only parsed if available)
                    if (rawBytes.Length > 2 + 8 * adjustmentLength) {

                        // center channel
                        if ((channelBits & 0x10) == 16) {
                            // Center is read only past 2 + 8 * 2 = 18 bytes, and its direction
                            // comes from bit 0x10, which the test compares with 16.
                            centerChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Increment;
                        } else {
                            centerChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
                        }
                        // Slots 8 and 9: center change at offset 18 and peak at offset 20.
                        byte[] centerChannelRelativeVolumeChangeBytes = ID3Helper.SubArray(rawBytes, 2 + 8 * adjustmentLength, adjustmentLength);
                        this.centerChannelRelativeVolumeChange = ID3Helper.BytesToShort(centerChannelRelativeVolumeChangeBytes);
                        byte[] centerChannelPeakVolumeBytes = ID3Helper.SubArray(rawBytes, 2 + 9 * adjustmentLength, adjustmentLength);
                        this.centerChannelPeakVolume = ID3Helper.BytesToShort(centerChannelPeakVolumeBytes);

                        // bass channel (only parsed if available)
                        if (rawBytes.Length > 2 + 10 * adjustmentLength) {

                            // bass channel
                            if ((channelBits & 0x20) == 32) {
                                // Bass is read only past 2 + 10 * 2 = 22 bytes, with its direction
                                // from bit 0x20 (compared with 32).
                                bassChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Increment;
                            } else {
                                bassChannelRelativeVolumeAdjustmentType = RelativeVolumeAdjustmentType.Decrement;
                            }
                            // Slots 10 and 11: bass change at offset 22 and peak at offset 24, the
                            // last values in the layout.
                            byte[] bassChannelRelativeVolumeChangeBytes = ID3Helper.SubArray(rawBytes, 2 + 10 * adjustmentLength, adjustmentLength);
                            this.bassChannelRelativeVolumeChange = ID3Helper.BytesToShort(bassChannelRelativeVolumeChangeBytes);
                            byte[] bassChannelPeakVolumeBytes = ID3Helper.SubArray(rawBytes, 2 + 11 * adjustmentLength, adjustmentLength);
                            this.bassChannelPeakVolume = ID3Helper.BytesToShort(bassChannelPeakVolumeBytes);
                        }
                    }
                }
            } else {
                // Reached for any width other than 16; the frame is still built, carrying this
                // entry in Exceptions.
                Exceptions.Add(new ID3v2UnsupportedRelativeVolumeAdjustmentFormatException(this));
            }

        }

        /// <summary>
        /// Relative volume adjustment frame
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
                return FrameTypes.RelativeVolumeAdjustment;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Relative Volume Adjustment";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Relative volume adjustment";
            }
        }

        /// <summary>
        /// Tells whether this frame has been set to useful values
        /// </summary>
        /// <value>True, if this frame has been set to useful values, otherwise false</value>
        public override bool IsSet {
            get {
                bool fReturn;

                // Only the twelve change and peak values count; the adjustment types are ignored,
                // so a frame whose types are all Increment but whose values are all zero is not
                // set. The values are signed shorts, and a negative one does not count either.
                if (rightChannelRelativeVolumeChange > 0) {
                    fReturn = true;
                } else if (rightChannelPeakVolume > 0) {
                    fReturn = true;
                } else if (leftChannelRelativeVolumeChange > 0) {
                    fReturn = true;
                } else if (leftChannelPeakVolume > 0) {
                    fReturn = true;
                } else if (rightBackChannelRelativeVolumeChange > 0) {
                    fReturn = true;
                } else if (rightBackChannelPeakVolume > 0) {
                    fReturn = true;
                } else if (leftBackChannelRelativeVolumeChange > 0) {
                    fReturn = true;
                } else if (leftBackChannelPeakVolume > 0) {
                    fReturn = true;
                } else if (centerChannelRelativeVolumeChange > 0) {
                    fReturn = true;
                } else if (centerChannelPeakVolume > 0) {
                    fReturn = true;
                } else if (bassChannelRelativeVolumeChange > 0) {
                    fReturn = true;
                } else if (bassChannelPeakVolume > 0) {
                    fReturn = true;
                } else {
                    // Reached only when all twelve values are zero or negative.
                    fReturn = false;
                }

                return (fReturn);
            }
        }

        /// <summary>
        /// Packs six flag values into one byte, the first argument at bit 5 down to the last at bit
        /// 0. With flags 1, 0, 0, 0, 0, 1 the sum is 32 + 1 = 33. Convert.ToByte throws
        /// OverflowException if the sum exceeds 255.
        /// </summary>
        private byte GetByte(byte bitFlag1, byte bitFlag2, byte bitFlag3, byte bitFlag4, byte bitFlag5, byte bitFlag6) {
            int bitValue = (bitFlag1 << 5) + (bitFlag2 << 4) + (bitFlag3 << 3) + (bitFlag4 << 2) + (bitFlag5 << 1) + (bitFlag6 << 0);
            byte returnBytes = Convert.ToByte(bitValue);
            return (returnBytes);
        }

        /// <summary>
        /// Serializes the frame in the layout the reading constructor expects. All six channels are
        /// written even when their values are zero, so the result reaches past each of the reader's
        /// length checks and every channel is decoded again on reading.
        /// </summary>
        internal override byte[] GetFrameBytes() {
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter binaryWriter = new BinaryWriter(memoryStream);

            // Flags
            byte rightChannelRelativeVolumeAdjustmentTypeBit = (byte)rightChannelRelativeVolumeAdjustmentType;
            byte leftChannelRelativeVolumeAdjustmentTypeBit = (byte)leftChannelRelativeVolumeAdjustmentType;
            byte rightBackChannelRelativeVolumeAdjustmentTypeBit = (byte)rightBackChannelRelativeVolumeAdjustmentType;
            byte leftBackChannelRelativeVolumeAdjustmentTypeBit = (byte)leftBackChannelRelativeVolumeAdjustmentType;
            byte centerChannelRelativeVolumeAdjustmentTypeBit = (byte)centerChannelRelativeVolumeAdjustmentType;
            byte bassChannelRelativeVolumeAdjustmentTypeBit = (byte)bassChannelRelativeVolumeAdjustmentType;

            // The argument order puts bass at bit 5 and right at bit 0, matching the masks 0x20
            // down to 0x1 tested when reading; each type is cast to byte and shifted, so the
            // packed bit follows the enum's underlying value.
            byte bin = this.GetByte(bassChannelRelativeVolumeAdjustmentTypeBit, centerChannelRelativeVolumeAdjustmentTypeBit, leftBackChannelRelativeVolumeAdjustmentTypeBit, rightBackChannelRelativeVolumeAdjustmentTypeBit, leftChannelRelativeVolumeAdjustmentTypeBit, rightChannelRelativeVolumeAdjustmentTypeBit);
            binaryWriter.Write(bin);

            // bits
            binaryWriter.Write(this.bitsForRVChange);

            // right, left; the values go through ID3Helper in the byte order that the reader uses
            binaryWriter.Write(ID3Helper.ShortToBytes(this.rightChannelRelativeVolumeChange));
            // Left change goes in slot 1, right after the right change, where the reader looks for
            // it at offset 4.
            binaryWriter.Write(ID3Helper.ShortToBytes(this.leftChannelRelativeVolumeChange));

            // right, left
            binaryWriter.Write(ID3Helper.ShortToBytes(this.rightChannelPeakVolume));
            // Peaks follow both changes: right peak in slot 2 and left peak in slot 3, as the
            // reader expects.
            binaryWriter.Write(ID3Helper.ShortToBytes(this.leftChannelPeakVolume));

            // back right, back left
            binaryWriter.Write(ID3Helper.ShortToBytes(this.rightBackChannelRelativeVolumeChange));
            // The back channels mirror the front order, both changes and then both peaks, filling
            // slots 4 to 7.
            binaryWriter.Write(ID3Helper.ShortToBytes(this.leftBackChannelRelativeVolumeChange));
            binaryWriter.Write(ID3Helper.ShortToBytes(this.rightBackChannelPeakVolume));
            binaryWriter.Write(ID3Helper.ShortToBytes(this.leftBackChannelPeakVolume));

            // center, bass
            binaryWriter.Write(ID3Helper.ShortToBytes(this.centerChannelRelativeVolumeChange));
            // Center change and peak fill slots 8 and 9; bass change and peak follow in slots 10
            // and 11.
            binaryWriter.Write(ID3Helper.ShortToBytes(this.centerChannelPeakVolume));
            binaryWriter.Write(ID3Helper.ShortToBytes(this.bassChannelRelativeVolumeChange));
            binaryWriter.Write(ID3Helper.ShortToBytes(this.bassChannelPeakVolume));

            return (memoryStream.ToArray());

        }

        /// <summary>
        /// Gets this relative volume adjustment frames as a string
        /// </summary>
        /// <returns>String representation of this relative volume adjustment frame</returns>
        public override string ToString() {
            // Reports only the front right and left channels; the back, center and bass values are
            // not part of the string.
            return string.Format(
            "Right Vol: {0} {1}; Right Peak: {2}; Left Vol: {3} {4}; Left Peak: {5}", 
            this.rightChannelRelativeVolumeAdjustmentType, 
            this.rightChannelRelativeVolumeChange, 
            this.rightChannelPeakVolume, 
            this.leftChannelRelativeVolumeAdjustmentType, 
            this.leftChannelRelativeVolumeChange, 
            this.leftChannelPeakVolume
            );
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeAdjustmentType for the right channel
        /// </summary>
        public RelativeVolumeAdjustmentType RightChannelRelativeVolumeAdjustmentType {
            get {
                return this.rightChannelRelativeVolumeAdjustmentType;
            }
            set {
                // Stored as given; it changes the flag bit GetFrameBytes packs for this channel
                // but has no effect on IsSet.
                this.rightChannelRelativeVolumeAdjustmentType = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeChange for the right channel
        /// </summary>
        public short RightChannelRelativeVolumeChange {
            get {
                return this.rightChannelRelativeVolumeChange;
            }
            set {
                // Any short is accepted; zero or a negative value leaves IsSet to depend on the
                // other channels.
                this.rightChannelRelativeVolumeChange = value;
            }
        }

        /// <summary>
        /// Gets and sets the PeakValue for the right channel
        /// </summary>
        public short RightChannelPeakVolume {
            get {
                return this.rightChannelPeakVolume;
            }
            set {
                // Peak and change are independent; a positive peak alone is enough for IsSet to
                // return true.
                this.rightChannelPeakVolume = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeAdjustmentType for the left channel
        /// </summary>
        public RelativeVolumeAdjustmentType LeftChannelRelativeVolumeAdjustmentType {
            get {
                return this.leftChannelRelativeVolumeAdjustmentType;
            }
            set {
                // Packed at bit 1 of the flag byte when written.
                this.leftChannelRelativeVolumeAdjustmentType = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeChange for the left channel
        /// </summary>
        public short LeftChannelRelativeVolumeChange {
            get {
                return this.leftChannelRelativeVolumeChange;
            }
            set {
                this.leftChannelRelativeVolumeChange = value;
            }
        }

        /// <summary>
        /// Gets and sets the PeakValue for the left channel
        /// </summary>
        public short LeftChannelPeakVolume {
            get {
                return this.leftChannelPeakVolume;
            }
            set {
                // Written in slot 3, after the right peak.
                this.leftChannelPeakVolume = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeAdjustmentType for the right back channel
        /// </summary>
        public RelativeVolumeAdjustmentType RightBackChannelRelativeVolumeAdjustmentType {
            get {
                return this.rightBackChannelRelativeVolumeAdjustmentType;
            }
            set {
                // Packed at bit 2; the back values are written even for a frame that was read
                // without back channels.
                this.rightBackChannelRelativeVolumeAdjustmentType = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeChange for the right back channel
        /// </summary>
        public short RightBackChannelRelativeVolumeChange {
            get {
                return this.rightBackChannelRelativeVolumeChange;
            }
            set {
                this.rightBackChannelRelativeVolumeChange = value;
            }
        }

        /// <summary>
        /// Gets and sets the PeakValue for the right back channel
        /// </summary>
        public short RightBackChannelPeakVolume {
            get {
                return this.rightBackChannelPeakVolume;
            }
            set {
                this.rightBackChannelPeakVolume = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeAdjustmentType for the left back channel
        /// </summary>
        public RelativeVolumeAdjustmentType LeftBackChannelRelativeVolumeAdjustmentType {
            get {
                return this.leftBackChannelRelativeVolumeAdjustmentType;
            }
            set {
                // Packed at bit 3 of the flag byte.
                this.leftBackChannelRelativeVolumeAdjustmentType = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeChange for the left back channel
        /// </summary>
        public short LeftBackChannelRelativeVolumeChange {
            get {
                return this.leftBackChannelRelativeVolumeChange;
            }
            set {
                this.leftBackChannelRelativeVolumeChange = value;
            }
        }

        /// <summary>
        /// Gets and sets the PeakValue for the left back channel
        /// </summary>
        public short LeftBackChannelPeakVolume {
            get {
                return this.leftBackChannelPeakVolume;
            }
            set {
                this.leftBackChannelPeakVolume = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeAdjustmentType for the center channel
        /// </summary>
        public RelativeVolumeAdjustmentType CenterChannelRelativeVolumeAdjustmentType {
            get {
                return this.centerChannelRelativeVolumeAdjustmentType;
            }
            set {
                // Packed at bit 4 of the flag byte.
                this.centerChannelRelativeVolumeAdjustmentType = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeChange for the center channel
        /// </summary>
        public short CenterChannelRelativeVolumeChange {
            get {
                return this.centerChannelRelativeVolumeChange;
            }
            set {
                this.centerChannelRelativeVolumeChange = value;
            }
        }

        /// <summary>
        /// Gets and sets the PeakValue for the center channel
        /// </summary>
        public short CenterChannelPeakVolume {
            get {
                return this.centerChannelPeakVolume;
            }
            set {
                this.centerChannelPeakVolume = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeAdjustmentType for the 
        /// bass channel
        /// </summary>
        public RelativeVolumeAdjustmentType BassChannelRelativeVolumeAdjustmentType {
            get {
                return this.bassChannelRelativeVolumeAdjustmentType;
            }
            set {
                // Packed at bit 5, the highest bit GetByte sets.
                this.bassChannelRelativeVolumeAdjustmentType = value;
            }
        }

        /// <summary>
        /// Gets and sets the RelativeVolumeChange for the 
        /// bass channel
        /// </summary>
        public short BassChannelRelativeVolumeChange {
            get {
                return this.bassChannelRelativeVolumeChange;
            }
            set {
                // Written in slot 10, which the reader takes from offset 22.
                this.bassChannelRelativeVolumeChange = value;
            }
        }

        /// <summary>
        /// Gets and sets the PeakValue for the bass channel
        /// </summary>
        public short BassChannelPeakVolume {
            get {
                return this.bassChannelPeakVolume;
            }
            set {
                // The last value written; it lands in slot 11, which the reader takes from offset
                // 24.
                this.bassChannelPeakVolume = value;
            }
        }

    }
}
