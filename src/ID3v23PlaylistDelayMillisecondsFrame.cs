/*
 * Reads and writes the TDLY playlist-delay frame for ID3v2.3 tags. When bytes are read from a
 * file, the base class decodes the frame text first, and this constructor then parses that text as
 * a whole number of milliseconds. The constructor stores the number through
 * PlaylistDelayMilliseconds. Bad text or a rejected value is added to Exceptions, so construction
 * does not fail. Frames created in code start at 0 or at the given delay.
 */
using System;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
    /// Represents a TDLY ID3v2.3 frame.
	/// </summary>
    public class ID3v23PlaylistDelayMillisecondsFrame : ID3v2PlaylistDelayMillisecondsFrame
	{
		#region Constants
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23PlayListDelayMilliseconds;
        private const string FRAME_ID = "TDLY";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
        #endregion
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23PlaylistDelayMillisecondsFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23PlayListDelayMilliseconds, FRAME_ID, ID3v2TagVersions.ID3v23, frameBytes)
		{
            // Starts at 0, so the second step still assigns a value when parsing fails.
            long playlistDelayMilliseconds = 0;
            try
            {
                // Text such as "abc" throws FormatException, and a number beyond the range of long
                // throws OverflowException; both are recorded as the same format exception.
                playlistDelayMilliseconds = long.Parse(this.Text);
            }
            catch (FormatException)
            {
                this.Exceptions.Add(new ID3v2PlaylistDelayMillisecondsFormatException(this, this.Text));
            }
            catch (OverflowException)
            {
                this.Exceptions.Add(new ID3v2PlaylistDelayMillisecondsFormatException(this, this.Text));
            }

            // The property setter may throw the format exception caught here, which is recorded
            // rather than thrown.
            try
            {
                this.PlaylistDelayMilliseconds = playlistDelayMilliseconds;
            }
            catch (ID3v2PlaylistDelayMillisecondsFormatException ex)
            {
                this.Exceptions.Add(ex);
            }
		}
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23PlaylistDelayMillisecondsFrame()
            : base(ID3v2FrameTypes.ID3v23PlayListDelayMilliseconds, FRAME_ID, ID3v2TagVersions.ID3v23, 0L)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23PlaylistDelayMillisecondsFrame(long playlistDelayMilliseconds)
            : base(ID3v2FrameTypes.ID3v23PlayListDelayMilliseconds, FRAME_ID, ID3v2TagVersions.ID3v23, playlistDelayMilliseconds)
        { }
        #endregion
	}
}
