/*
 * Wraps the TLEN text frame as a nullable count of milliseconds that is kept in step with the
 * inherited Text. When a frame is parsed, its text goes through long.Parse and then through the
 * DurationMilliseconds setter, which accepts only positive values and rewrites Text from the
 * number. Failures while parsing are recorded in Exceptions rather than thrown, but the public
 * long constructor lets the setter's exception reach the caller. IsSet reports whether a positive
 * duration is held.
 */
using System;
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3DurationMillisecondsFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TLEN";
        /// <summary>
        /// Null until a positive value is assigned; the setter never stores zero or a negative
        /// number.
        /// </summary>
        private long? m_durationMilliseconds;

        /// <summary>
        /// Example: text "215000" parses to 215000, which is stored and written back as "215000".
        /// Text "abc" records a format exception and leaves the duration at 0; the setter then
        /// rejects 0, so a second exception is recorded and the value stays null.
        /// </summary>
        internal ID3DurationMillisecondsFrame(byte[] frameBytes): base(frameBytes)
        {
            long duration = 0L;
            try
            {
                duration = long.Parse(Text);
            }
            catch (FormatException)
            {
                Exceptions.Add(new ID3v2DurationMillisecondsFormatException(this, Text));
            }
            catch (OverflowException)
            {
                Exceptions.Add(new ID3v2DurationMillisecondsFormatException(this, Text));
            }

            try
            {
                DurationMilliseconds = duration;
            }
            catch (ID3v2DurationMillisecondsFormatException ex)
            {
                Exceptions.Add(ex);
            }

        }

        public ID3DurationMillisecondsFrame() : base(TextEncodingTypes.ISO88591)
        {
        }

        /// <summary>
        /// A zero or negative argument throws from the setter and nothing here catches it, so no
        /// frame is returned.
        /// </summary>
        public ID3DurationMillisecondsFrame(long durationMilliseconds)
          : base(TextEncodingTypes.ISO88591)
        {
            this.DurationMilliseconds = durationMilliseconds;
        }

        public override string FrameID
        {
            get
            {
                return ID3DurationMillisecondsFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.DurationMilliseconds;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Duration (ms)";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Duration of the track in milliseconds";
            }
        }

        public long? DurationMilliseconds
        {
            get
            {
                return this.m_durationMilliseconds;
            }
            set
            {
                // Zero and negative durations throw; null clears the number and the text.
                if (value.HasValue)
                {
                    if (value.Value > 0L)
                    {
                        this.m_durationMilliseconds = value;
                        // Text is rebuilt from the number, so "0042" read from a file becomes
                        // "42".
                        Text = value.ToString();
                    }
                    else
                    {
                        throw new ID3v2DurationMillisecondsFormatException(this, value.Value);
                    }
                }
                else
                {
                    this.m_durationMilliseconds = default(long?);
                    Text = string.Empty;
                }
            }
        }

        public override bool IsSet
        {
            get
            {
                if (this.m_durationMilliseconds.HasValue)
                {
                    if (m_durationMilliseconds.Value > 0L)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        public override string ToString()
        {
            // The #,##0 format groups thousands according to the current culture, so 215000 shows
            // as 215,000 in English cultures; a null duration prints as an empty value.
            return String.Format("{0}: {1:#,##0}; Text Encoding: '{2}'", FrameName,
                                DurationMilliseconds, TextEncodingType);
        }
    }
}
