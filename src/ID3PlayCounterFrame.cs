using System;

namespace HundredMilesSoftware.UltraID3Lib
{
    /// <summary>
    /// Represents a PCNT ID3v2.3 frame.
    /// </summary>
    public class ID3PlayCounterFrame : ID3Frame
    {
		#region Constants
        /// <summary>
        /// The 4 byte ID3v2 ID for this frame.
        /// </summary>
        private const string FRAME_ID = "PCNT";
        private const string FRAME_NAME = "Play Counter";
        private const string FRAME_DESCRIPTION = "Play counter";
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
        public ID3PlayCounterFrame(int counter)
        {
            this.m_counter = counter;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3PlayCounterFrame(byte[] frameBytes)
        {
            try
            {
                // BytesToInt signals a wrong length with ArgumentException; that case is recorded
                // as a length error against an expected 4 bytes, and the counter stays null.
                this.m_counter = ID3Helper.BytesToInt(frameBytes);
            }
            catch (ArgumentException)
            {
                this.Exceptions.Add(new ID3v2InvalidFieldDataLengthException(this, "Counter", frameBytes.Length, 4));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal ID3PlayCounterFrame()
        { }
		#endregion
        #region Properties
        public override string FrameID
        {
            get { return FRAME_ID; }
        }
        public override FrameTypes FrameType
        {
            get { return FrameTypes.PlayCounter; }
        }
        public override string FrameName
        {
            get { return FRAME_NAME; }
        }
        public override string FrameDescription
        {
            get { return FRAME_DESCRIPTION; }
        }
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
            return string.Format("Play Counter: {0}", ID3Helper.NullableToObject(this.m_counter));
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
            // The counter is written in the 4 bytes the reader expects. Example: 300 becomes 00 00
            // 01 2C.
            return ID3Helper.IntToBytes(this.m_counter.Value);
        }
        #endregion
    }
}
