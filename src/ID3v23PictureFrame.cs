/*
 * Reads and writes the APIC picture frame for ID3v2.3. The byte constructor splits the frame data
 * into an encoding byte, an ASCII MIME type ended by a terminator, a picture-type byte, an encoded
 * description and the image bytes, which it decodes into a Bitmap. Parse and decode failures are
 * added to Exceptions instead of being thrown. GetFrameBytes writes the same layout back, and
 * GetPictureMIMEType derives the MIME string from the bitmap's format when a frame is built from a
 * Bitmap.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Represents the APIC ID3v2.3 frame.
	/// </summary>
    public class ID3v23PictureFrame : ID3v2PictureFrame
	{
		#region Constants
        private const ID3v2FrameTypes FRAME_TYPE = ID3v2FrameTypes.ID3v23Picture;
        /// <summary>
        /// The 4 byte ID3v2 ID for this frame.
        /// </summary>
        private const string FRAME_ID = "APIC";
        private const ID3v2TagVersions TAG_VERSION = ID3v2TagVersions.ID3v23;
		private const string MIME_PREFIX = "image/";
		#endregion
        #region Member Fields
        /// <summary>
        /// MIME type of the picture.
        /// </summary>
        private string m_mimeType;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frameBytes">Frame bytes loaded from disk.</param>
        internal ID3v23PictureFrame(byte[] frameBytes)
            : base(ID3v2FrameTypes.ID3v23Picture, FRAME_ID, ID3v2TagVersions.ID3v23)
		{
			// Set before parsing starts, so a frame whose parse fails reports an empty MIME type
			// rather than null.
			this.m_mimeType = string.Empty;
            try
            {
                // The encoding byte governs only the description; the MIME type is always read as
                // ASCII.
                TextEncodingTypes encodingType = (TextEncodingTypes)frameBytes[0];
                this.TextEncodingType = encodingType;

                // Find the terminating character and get the mime type from the bytes array.
                int indexOfMIMEEndMarker = Array.IndexOf<byte>(frameBytes, FrameHelper.GetStringTerminator(), 1);
                // The picture-type byte comes right after the MIME terminator. Example:
                // "image/png" fills bytes 1 to 9, the terminator is at 10, the picture type at 11,
                // and the description starts at 12.
                byte pictureType = frameBytes[indexOfMIMEEndMarker + 1];

				// FindTextEndIndex reads from the description's first byte and, using the
				// encoding, returns where the description ends.
				int endIndexOfDescription = FrameHelper.FindTextEndIndex(frameBytes, indexOfMIMEEndMarker + 2, encodingType);
				int indexOfPictureBytes = 0;
				// Picture data starts after the description's terminator, which is one byte wide
				// for ISO-8859-1 and two for Unicode. Example: a description ending at index 20
				// puts the image at 21 or at 22.
				switch (encodingType)
				{ 
					case TextEncodingTypes.ISO88591:
						indexOfPictureBytes = endIndexOfDescription + 1;
						break;
					case TextEncodingTypes.Unicode:
						indexOfPictureBytes = endIndexOfDescription + 2;
						break;
				}
                // The MIME length is the terminator index minus 1 because the MIME type starts at
                // byte 1; a terminator at 10 gives 9 characters.
                this.m_mimeType = new string(FrameHelper.GetAsciiEncoding().GetChars(frameBytes, 1, indexOfMIMEEndMarker - 1));
                this.PictureType = (PictureTypes)pictureType;
                // The length is the end index minus the description's start at
                // indexOfMIMEEndMarker + 2.
                this.Description = FrameHelper.DecodeText(this, frameBytes, indexOfMIMEEndMarker + 2, endIndexOfDescription - indexOfMIMEEndMarker - 2, encodingType);

                // The stream covers only the bytes from the picture start to the end of the frame.
                MemoryStream memoryStream = new MemoryStream(frameBytes, indexOfPictureBytes, frameBytes.Length - indexOfPictureBytes);

                // No bytes after the description means the frame has no image, which is recorded
                // as a missing picture.
                if (memoryStream.Length > 0)
                {
                    this.Picture = (Bitmap)Image.FromStream(memoryStream);
                }
                else
                {
                    this.Exceptions.Add(new ID3v2MissingPictureException(this));
                }
            }
            catch (HundredMilesSoftware.UltraID3Lib.ID3TagException ex)
            {
                // The library's own exceptions are stored as they were thrown.
                this.Exceptions.Add(ex);
            }
            catch (Exception)
            {
                // Any other failure, such as a bad index or image data that Image.FromStream
                // cannot decode, is recorded as an unrecognized picture format.
                this.Exceptions.Add(new ID3v2UnrecognizedPictureFormatException(this));
            }
		}
        /// <summary>
        /// Constructor
        /// </summary>
		public ID3v23PictureFrame()
            : base(ID3v2FrameTypes.ID3v23Picture, FRAME_ID, ID3v2TagVersions.ID3v23) 
		{ 
			// A frame built this way has an empty MIME type until one is set through MIMEType.
			this.m_mimeType = string.Empty; 
		}
        /// <summary>
        /// Constructor
        /// </summary>
        public ID3v23PictureFrame(Bitmap picture, PictureTypes pictureType, string description, TextEncodingTypes textEncodingType)
            : base(ID3v2FrameTypes.ID3v23Picture, FRAME_ID, ID3v2TagVersions.ID3v23, picture, pictureType, description, textEncodingType)
		{
			this.m_mimeType = string.Empty;
			// The MIME type is derived from the format of the given bitmap.
			this.m_mimeType = this.GetPictureMIMEType();
		}
		#endregion
		#region Methods

		/// <summary>
		/// Gets the MIME type.
		/// </summary>
		public string GetPictureMIMEType()
		{
			// With no picture there is no format to match, so an empty string is returned.
			if (this.Picture != null)
			{
                // Formats are matched by GUID. MemoryBmp, the format of a bitmap created in
                // memory, is reported as image/bmp, which fits GetFrameBytes saving such bitmaps
                // as BMP.
                if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Bmp.Guid.ToString() ||
                    this.Picture.RawFormat.Guid.ToString() == ImageFormat.MemoryBmp.Guid.ToString())
                {
                    return "image/bmp";
                }
                else if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Emf.Guid.ToString())
                {
                    return "image/emf";
                }
                else if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Exif.Guid.ToString())
                {
                    return "image/exif";
                }
                else if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Gif.Guid.ToString())
                {
                    return "image/gif";
                }
                else if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Icon.Guid.ToString())
                {
                    return "image/icon";
                }
                else if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Jpeg.Guid.ToString())
                {
                    return "image/jpeg";
                }
                else if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Png.Guid.ToString())
                {
                    return "image/png";
                }
                else if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Tiff.Guid.ToString())
                {
                    return "image/tiff";
                }
                else if (this.Picture.RawFormat.Guid.ToString() == ImageFormat.Wmf.Guid.ToString())
                {
                    return "image/wmf";
                }
                else
                {
                    // default to BMP if we do not find a match
                    return "image/bmp";
                }
			}
			return string.Empty;
		}
        /// <summary>
        /// Gets the data of the frame.
        /// </summary>
        /// <returns>Returns the frame data of this frame.</returns>
        internal override byte[] GetFrameBytes()
        {
            // The MIME type is written as ASCII and followed by the string terminator, the layout
            // the byte constructor expects.
            byte[] mimeBytes = FrameHelper.GetAsciiEncoding().GetBytes(this.m_mimeType);
            byte[] descriptionBytes = FrameHelper.EncodeText(this, this.Description, this.TextEncodingType);
            
            MemoryStream pictureStream = new MemoryStream();

            // A bitmap whose format is MemoryBmp is written as BMP; any other bitmap is saved
            // again in its own RawFormat.
            if (this.Picture.RawFormat.Guid != ImageFormat.MemoryBmp.Guid)
            {
                this.Picture.Save(pictureStream, this.Picture.RawFormat);
            }
            else
            {
                this.Picture.Save(pictureStream, ImageFormat.Bmp);
            }
            byte[] pictureBytes = pictureStream.ToArray();

            MemoryStream frameDataMS = new MemoryStream();
            BinaryWriter frameDataBW = new BinaryWriter(frameDataMS);

            // The write order matches the read order: encoding, MIME type, terminator, picture
            // type, description, image.
            frameDataBW.Write((byte)this.TextEncodingType);
            frameDataBW.Write(mimeBytes);
            frameDataBW.Write(FrameHelper.GetStringTerminator());
            frameDataBW.Write((byte)this.PictureType);
            frameDataBW.Write(descriptionBytes);
            frameDataBW.Write(pictureBytes);

            return frameDataMS.ToArray();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the mime type of the picture.
        /// </summary>
        public string MIMEType
        {
            get
            {
                return this.m_mimeType;
            }
            // No check is made on the value; GetFrameBytes writes it exactly as set.
            set
            {
                this.m_mimeType = value;
            }
        }
		/// <summary>
		/// Returns a description about this object.
		/// </summary>
		public override string ToString()
		{
			int width;
			int height;
			// Without a picture, the size is shown as 0x0.
			if (this.Picture != null)
			{
				width = this.Picture.Width;
				height = this.Picture.Height;
			}
			else
			{
				width = 0;
				height = 0;
			}
            return string.Format("Size: {0}x{1}; Type: '{2}'; Description: {3}; MIME Type: '{4}'; Text Encoding: {5}", width, height, this.PictureType.ToString(), FrameHelper.FormatText(this.Description), this.m_mimeType, this.TextEncodingType.ToString());
		}
		#endregion
	}
}
