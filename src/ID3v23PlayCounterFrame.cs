using System;

namespace HundredMilesSoftware.UltraID3Lib
{
    /// <summary>
    /// Represents a PCNT ID3v2.3 frame.
    /// </summary>
    public class ID3v23PlayCounterFrame : ID3v2Frame
    {
		#region Constants
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23PlayCounter;
        /// <summary>
        /// The 4 byte ID3v2 ID for this frame.
        /// </summary>
        private const string FRAME_ID = "PCNT";
        private const string FRAME_NAME = "Play Counter";
        private const string FRAME_DESCRIPTION = "Play counter";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
		#endregion
		#region Member Fields
        /// <summary>
        /// Play counter value
        /// </summary>
        private int? m_counter;
		#endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="counter">Set the initial counter.</param>
        public ID3v23PlayCounterFrame(int counter)
            : base(ID3v2FrameTypes.ID3v23PlayCounter, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23)
        {
            this.m_counter = counter;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23PlayCounterFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23PlayCounter, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23)
        {
            try
            {
                // BytesToInt signals a wrong length with ArgumentException; that case is recorded
                // as a length error against an expected 4 bytes, and the counter stays null.
                this.m_counter = FrameHelper.BytesToInt(frameBytes);
            }
            catch (ArgumentException)
            {
                this.Exceptions.Add(new ID3v2InvalidFieldDataLengthException(this, "Counter", frameBytes.Length, 4));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal ID3v23PlayCounterFrame()
            : base(ID3v2FrameTypes.ID3v23PlayCounter, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameType">Frame type of frame being created from this call.</param>
        /// <param name="frameID">4 byte frame code.</param>
        /// <param name="frameName">Name of the frame type.</param>
        /// <param name="frameDescription">Description of the frame type.</param>
        /// <param name="tagVersion">Tag version of this frame.</param>
        protected ID3v23PlayCounterFrame(ID3v2FrameTypes frameType, string frameID, string frameName, string frameDescription, ID3v2TagVersions tagVersion)
            : base(frameType, frameID, frameName, frameDescription, tagVersion)
        {
        }
		#endregion
        #region Properties
        /// <summary>
        /// Gets or sets the play counter for this file.
        /// </summary>
        public int? Counter
        {
            get
            {
                return this.m_counter;
            }
            set
            {
                this.m_counter = value;
            }
        }
        /// <summary>
        /// Returns a string representation about this object.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Play Counter: {0}", FrameHelper.FormatNullable(this.m_counter));
        }
		/// <summary>
		/// Gets value that indicates whether or not this frame was be set, or has default values.
		/// </summary>
		public override bool IsSet
		{
			get
			{
				// The frame counts as set only once a counter value exists, whether read or
				// assigned.
				return this.m_counter.HasValue;
			}
		}
        #endregion
        #region Methods
        /// <summary>
        /// Returns the frame data for this frame.
        /// </summary>
        /// <returns>Returns the raw bytes of frame.</returns>
        internal override byte[] GetFrameBytes()
        {
            // convert the counter number
            byte[] counterBytes = FrameHelper.IntToBytes(this.m_counter.Value);

            // remove the leading 0's from the counter
            counterBytes = FrameHelper.TrimLeadingZeros(counterBytes, 4);
            // The counter is written with as few bytes as it needs. Example: 300 becomes 00 00 01
            // 2C before trimming; the value 4 passed to the trim must line up with the 4 bytes the
            // reader expects.
            return counterBytes;
        }
        #endregion
    }
}
