using System;
using Microsoft.VisualBasic;
namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Recording Day and Month frame
    /// </summary>
    public class ID3RecordingDayMonthFrame : ID3TextEncodingFrame {
        /// <summary>
        /// Frame identifier. The text has the form DDMM, for example "0512" for day 5, month 12.
        /// </summary>
        const string fFrameID = "TDAT";

        byte? mMonth;
        byte? mDay;

        /// <summary>
        /// Day and month are parsed separately. A short text or a non-digit part is recorded in
        /// Exceptions, and that field is left null.
        /// </summary>
        internal ID3RecordingDayMonthFrame(byte[] frameBytes) : base(frameBytes) {

            if (!string.IsNullOrEmpty(Text)) {
                string dayString = string.Empty;
                byte? day = default(byte?);
                try {
                    // Substring throws ArgumentOutOfRangeException when the text has fewer than 2
                    // characters.
                    dayString = Text.Substring(0, 2);
                    day = Convert.ToByte(dayString);
                } catch (System.FormatException) {
                    Exceptions.Add(new ID3v2DayNumFormatException(this, dayString));
                } catch (System.OverflowException) {
                    Exceptions.Add(new ID3v2DayNumFormatException(this, dayString));
                } catch (System.ArgumentOutOfRangeException) {
                    Exceptions.Add(new ID3v2DayNumFormatException(this, dayString));
                }

                string monthString = string.Empty;
                byte? month = default(byte?);
                try {
                    // Needs at least 4 characters in total; "05" alone gives a day and no month.
                    monthString = Text.Substring(2, 2);
                    month = Convert.ToByte(monthString);
                } catch (System.FormatException) {
                    Exceptions.Add(new ID3v2MonthNumFormatException(this, monthString));
                } catch (System.OverflowException) {
                    Exceptions.Add(new ID3v2MonthNumFormatException(this, monthString));
                } catch (System.ArgumentOutOfRangeException) {
                    Exceptions.Add(new ID3v2MonthNumFormatException(this, monthString));
                }

                // Assigned through the properties, so the range checks apply and Text is rebuilt
                // from both values. A value out of range is recorded and left null.
                try {
                    this.Day = day;
                } catch (ID3v2DayNumFormatException exception) {
                    Exceptions.Add(exception);
                }
                try {
                    this.Month = month;
                } catch (ID3v2MonthNumFormatException exception) {
                    Exceptions.Add(exception);
                }
            } else {
                // An empty text leaves both fields null, and IsSet stays false.
                this.mDay = default(byte?);
                this.mMonth = default(byte?);
            }

        }

        /// <summary>
        /// Creates a new recording day and month frame
        /// </summary>
        public ID3RecordingDayMonthFrame() : base(TextEncodingTypes.ISO88591) {
        }

        /// <summary>
        /// Creates a new recording day and month frame
        /// </summary>
        /// <param name="month">Month</param>
        /// <param name="day">Day</param>
        public ID3RecordingDayMonthFrame(byte month, byte day) : base(TextEncodingTypes.ISO88591) {
            // Month is set first, but Text stays empty until Day is also set, because SetText
            // needs both values.
            this.Month = month;
            this.Day = day;
        }

        /// <summary>
        /// Recording Day and Month frame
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
                return FrameTypes.RecordingDayMonth;
            }
        }

        /// <summary>
        /// Gets and sets the month the recording was created
        /// </summary>
        public byte? Month {
            get {
                return this.mMonth;
            }
            set {
                if (value.HasValue) {
                    // Only 1 to 12 is accepted. Other values throw and leave the month as it was.
                    if (value >= 1 && value <= 12) {
                        this.mMonth = value;
                        this.SetText();
                    } else {
                        throw (new ID3v2MonthNumFormatException(this, value.Value));
                    }
                } else {
                    this.mMonth = value;
                    this.SetText();
                }
            }
        }

        /// <summary>
        /// Gets and sets the day the recording was created
        /// </summary>
        public byte? Day {
            get {
                return this.mDay;
            }
            set {
                if (value.HasValue) {
                    // Only 1 to 31 is accepted. The day is not checked against the length of the
                    // month, so 31 with month 2 is allowed.
                    if (value >= 1 && value <= 31) {
                        this.mDay = value;
                        this.SetText();
                    } else {
                        throw (new ID3v2DayNumFormatException(this, value.Value));
                    }
                } else {
                    this.mDay = value;
                    this.SetText();
                }
            }
        }

        /// <summary>
        /// Writes DDMM with zero padding, for example day 5 and month 3 give "0503". If either
        /// value is missing, the text is emptied so that no partial date is written.
        /// </summary>
        private void SetText() {

            if (this.mDay.HasValue && this.mMonth.HasValue) {
                string dayString = Strings.Format(this.mDay, "00");
                string monthString = Strings.Format(this.mMonth, "00");
                base.Text = dayString + monthString;
            } else {
                base.Text = string.Empty;
            }

        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Recording Day and Month";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "The day and the month of the recording of this track";
            }
        }

        /// <summary>
        /// Tells whether this frame has been set to useful values
        /// </summary>
        /// <value>True, if this frame has been set to useful values, otherwise false</value>
        public override bool IsSet {
            get {
                bool fReturn;

                if (this.mDay.HasValue && this.mMonth.HasValue) {
                    fReturn = true;
                } else {
                    fReturn = false;
                }

                return (fReturn);
            }
        }

    }
}
