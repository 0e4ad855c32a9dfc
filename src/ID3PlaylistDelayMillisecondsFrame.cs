using System;
namespace HundredMilesSoftware.UltraID3Lib {
    /// <summary>
    /// Playlist delay frame
    /// </summary>
    public class ID3PlaylistDelayMillisecondsFrame : ID3TextEncodingFrame {
        /// <summary>
        /// Frame identifier written to the tag; it selects this class when a frame is read.
        /// </summary>
        const string fFrameID = "TDLY";
        long? mPlaylistDelayMilliseconds;

        /// <summary>
        /// Builds the frame from stored bytes. The base class decodes the text. A text that is not
        /// a number is recorded in Exceptions instead of being thrown, so one bad frame does not
        /// stop the rest of the tag from loading.
        /// </summary>
        internal ID3PlaylistDelayMillisecondsFrame(byte[] frameBytes) : base(frameBytes) {

            // Stays 0 when parsing fails, so a frame that cannot be parsed ends up with a delay of
            // 0.
            long playlistDelayMilliseconds = 0;
            try {
                // Int64.Parse rejects empty or non-numeric text with FormatException, and values
                // beyond the long range with OverflowException. Both are handled below.
                playlistDelayMilliseconds = Int64.Parse(this.Text);
            } catch (System.FormatException) {
                Exceptions.Add(new ID3v2PlaylistDelayMillisecondsFormatException(this, this.Text));
            } catch (System.OverflowException) {
                Exceptions.Add(new ID3v2PlaylistDelayMillisecondsFormatException(this, this.Text));
            }

            // The setter rejects negative values. A stored "-5" parses without error and is caught
            // here instead.
            try {
                this.PlaylistDelayMilliseconds = playlistDelayMilliseconds;
            } catch (ID3v2PlaylistDelayMillisecondsFormatException exception) {
                Exceptions.Add(exception);
            }

        }

        /// <summary>
        /// Creates a new playlist delay in milliseconds frame
        /// </summary>
        public ID3PlaylistDelayMillisecondsFrame() : base(TextEncodingTypes.ISO88591) {
        }

        /// <summary>
        /// Creates a new playlist delay in milliseconds frame
        /// </summary>
        /// <param name="playlistDelayMilliseconds">Playlist Delay in milliseconds</param>
        public ID3PlaylistDelayMillisecondsFrame(long playlistDelayMilliseconds) : base(TextEncodingTypes.ISO88591) {
            // Goes through the property so that the range check runs and Text stays in step with
            // the value.
            this.PlaylistDelayMilliseconds = playlistDelayMilliseconds;
        }

        /// <summary>
        /// Playlist delay frame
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
                return FrameTypes.PlayListDelayMilliseconds;
            }
        }

        /// <summary>
        /// Gets the name of this frame
        /// </summary>
        public override string FrameName {
            get {
                return "Playlist Delay";
            }
        }

        /// <summary>
        /// Gets the description of this frame
        /// </summary>
        public override string FrameDescription {
            get {
                return "Playlist delay";
            }
        }

        /// <summary>
        /// Gets and sets the playlist delay in milliseconds
        /// </summary>
        public long? PlaylistDelayMilliseconds {
            get {
                return this.mPlaylistDelayMilliseconds;
            }

            set {
                // Null clears the delay. Only zero and positive numbers are accepted; a negative
                // value throws and leaves the stored value as it was.
                if (value.HasValue) {
                    if (value >= 0 ) {
                        this.mPlaylistDelayMilliseconds = value;
                    } else {
                        throw (new ID3v2PlaylistDelayMillisecondsFormatException(this, value.Value));
                    }
                } else {
                    this.mPlaylistDelayMilliseconds = value;
                }

                // Keeps the encoded text in step with the number, for example 1500 becomes "1500".
                // A null value gives an empty text.
                base.Text = value.ToString();
            }
        }

        /// <summary>
        /// Gets this playlist delay in milliseconds frame as a string
        /// </summary>
        /// <returns>String represenation of this playlist delay in milliseconds frame</returns>
        public override string ToString() {
            // The format groups thousands, so 1500 prints as "1,500".
            return string.Format("{0}: {1:#,##0}; Text Encoding: '{2}'", FrameName, mPlaylistDelayMilliseconds, TextEncodingType);
        }

    }
}
