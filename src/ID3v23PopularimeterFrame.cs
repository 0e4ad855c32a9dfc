using System;
using System.Text;
using System.IO;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents a POPM ID3v2.3 frame.
	/// </summary>
    public class ID3v23PopularimeterFrame : ID3v23PlayCounterFrame
    {		
		#region Constants
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23Popularimeter;
        /// <summary>
        /// The 4 byte ID3v2 ID for this frame.
        /// </summary>
        private const string FRAME_ID = "POPM";
        private const string FRAME_NAME = "Popularimeter";
        private const string FRAME_DESCRIPTION = "Popularimeter";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
		#endregion
		#region Member Fields
        /// <summary>
        /// Popularimeter
        /// </summary>
        private byte? m_rating;

        /// <summary>
        /// Email address
        /// </summary>
        private string m_eMailAddress;
		
		#endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23PopularimeterFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23Popularimeter, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23)
		{
            try
            {
                // Layout: ASCII email up to a terminator, then one rating byte, then the counter
                // bytes. Example: "a@b" puts the terminator at 3, the rating at 4 and the counter
                // from 5.
                int terminatorIndex = Array.IndexOf<byte>(frameBytes, FrameHelper.GetStringTerminator());
                string eMailAddress = new string(FrameHelper.GetAsciiEncoding().GetChars(frameBytes, 0, terminatorIndex));

                byte rating = frameBytes[terminatorIndex + 1];

                // This string is not used afterwards.
                string remainder = new string(FrameHelper.GetAsciiEncoding().GetChars(frameBytes));

                byte[] numberBytes = FrameHelper.SubArray(frameBytes, terminatorIndex + 2);
                // Any decoding failure, including a missing terminator, a short frame or a counter
                // of the wrong length, falls to the catch below. Values are assigned only after
                // every field has decoded, so a failure leaves all three null.
                int counter = FrameHelper.BytesToInt(numberBytes);

                this.EMailAddress = eMailAddress;
                this.Rating = rating;
                base.Counter = counter;

            }
            catch (Exception)
            {
                // If we are unable to decode this frame for some reason, then
                // we set the exception here because we should not likely have
                // an error for reading this frame.
                this.Exceptions.Add(new ID3v2InvalidFrameDataException(this));
            }
            
		}
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23PopularimeterFrame()
            : base(ID3v2FrameTypes.ID3v23Popularimeter, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23)
        { 
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rating">POPM rating, where 1-255 is inclusive.</param>
        /// <param name="counter">Set the initial counter.</param>
        /// <param name="eMailAddress">Set the email address.</param>
        public ID3v23PopularimeterFrame(byte rating, int counter, string eMailAddress)
            : base(ID3v2FrameTypes.ID3v23Popularimeter, FRAME_ID, FRAME_NAME, FRAME_DESCRIPTION, ID3v2TagVersions.ID3v23)
		{
			// The rating is a byte, so values run from 0 to 255; 0 is accepted here as well.
			this.m_rating = rating;
            base.Counter = counter;
            this.m_eMailAddress = eMailAddress;
		}
		#endregion
        #region Properties
        /// <summary>
        /// Gets or sets the player's rating of an audio file.
        /// </summary>
        public byte? Rating
        {
            get
            {
                return this.m_rating;
            }
            set
            {
                this.m_rating = value;
            }
        }
        /// <summary>
        /// Gets or sets the email address for this frame. 
        /// </summary>
        public string EMailAddress
        {
            get
            {
                return this.m_eMailAddress;
            }
            set
            {
                this.m_eMailAddress = value;
            }
        }
        /// <summary>
        /// Returns a string representation about this object.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Rating: {0}; E-Mail: {1}; Counter: {2}", FrameHelper.FormatNullable(this.m_rating), FrameHelper.FormatText(this.m_eMailAddress), FrameHelper.FormatNullable(this.Counter));
        }
        /// <summary>
        /// Gets value that indicates whether or not this frame was be set, or has default values.
        /// </summary>
        public override bool IsSet
        {
            get
            {
                // All three fields must be present. An empty email leaves the frame unset even
                // when a rating and a counter exist.
                return this.m_rating.HasValue &&
                    !string.IsNullOrEmpty(this.m_eMailAddress) &&
                    base.IsSet;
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
            MemoryStream frameDataMS = new MemoryStream();
            BinaryWriter frameDataBW = new BinaryWriter(frameDataMS);

            // The email must not be null, the rating must have a value and the counter must be
            // set, or this method throws.
            byte[] emailBytes = FrameHelper.GetAsciiEncoding().GetBytes(this.m_eMailAddress);
            // The counter bytes come from the play counter writer, so they are trimmed the same
            // way and follow the rating byte.
            byte[] counterBytes = base.GetFrameBytes();

            frameDataBW.Write(emailBytes);
            frameDataBW.Write(FrameHelper.GetStringTerminator());
            frameDataBW.Write(this.m_rating.Value);
            frameDataBW.Write(counterBytes);
            return frameDataMS.ToArray();
        }
        #endregion
    }
}
