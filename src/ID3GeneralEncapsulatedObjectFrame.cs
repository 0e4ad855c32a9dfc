/*
 * Models the GEOB frame: a MIME type, a file name, a description and an arbitrary byte payload,
 * with the MIME type and description held in the inherited fields. The internal constructor parses
 * raw bytes in this order: the encoding byte, a zero-ended MIME type, a terminated file name, a
 * terminated description, and then everything left as the payload. GetFrameBytes writes the same
 * order back. Parse errors are added to Exceptions rather than thrown.
 */
using System;
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3GeneralEncapsulatedObjectFrame : ID3MIMETypeEncodingDescFrame
    {
        private const string FrameIDStr = "GEOB";
        private string m_fileName;
        private byte[] m_encapsulatedObject;

        /// <summary>
        /// A default frame has an empty payload, which IsSet still counts as set, because only null
        /// is treated as unset.
        /// </summary>
        public ID3GeneralEncapsulatedObjectFrame()
        {
            m_fileName = string.Empty;
            m_encapsulatedObject = new byte[0];
        }

        /// <summary>
        /// The empty defaults are overwritten at once; a null payload argument leaves IsSet false.
        /// </summary>
        public ID3GeneralEncapsulatedObjectFrame(string mimeType, string fileName, string description, byte[] encapsulatedObject)
        {
            m_fileName = string.Empty;
            m_encapsulatedObject = new byte[0];
            MIMEType = mimeType;
            m_fileName = fileName;
            Description = description;
            m_encapsulatedObject = encapsulatedObject;
        }

        internal ID3GeneralEncapsulatedObjectFrame(byte[] frameBytes)
        {
            m_fileName = string.Empty;
            m_encapsulatedObject = new byte[0];

            // The first byte selects the encoding used for the file name and the description, but
            // not for the MIME type.
            TextEncodingTypes textEncoding = (TextEncodingTypes)frameBytes[0];
            this.TextEncodingType = textEncoding;

            try
            {
                // The MIME type is ISO-8859-1 ending in a single zero byte from index 1 whatever
                // the encoding; -1 when none is found makes the length negative and lands in the
                // general catch.
                int nullPos = Array.IndexOf<byte>(frameBytes, 0, 1);
                MIMEType = ID3Helper.DecodeString(this, frameBytes, 1, nullPos - 1, TextEncodingTypes.ISO88591);

                int startPos = nullPos + 1;
                // The file name runs from just after the MIME type's zero byte up to the next
                // terminator of the frame's encoding.
                int endPos = ID3Helper.FindTerminator(frameBytes, startPos, textEncoding);
                this.m_fileName = ID3Helper.DecodeString(this, frameBytes, startPos, endPos - startPos, textEncoding);

                // Skipping the full terminator width keeps the next field aligned when the
                // encoding uses multi-byte terminators.
                int nullCharSize = ID3Helper.TerminatorLength(textEncoding);
                startPos = endPos + nullCharSize;
                endPos = ID3Helper.FindTerminator(frameBytes, startPos, textEncoding);
                Description = ID3Helper.DecodeString(this, frameBytes, startPos, endPos - startPos, textEncoding);

                startPos = endPos + nullCharSize;
                // Everything after the description's terminator is the payload; there is no length
                // field.
                this.m_encapsulatedObject = ID3Helper.SubArray(frameBytes, startPos);
            }
            catch (ID3TagException ex)
            {
                // Errors raised by the helpers are kept as they are. Fields decoded before the
                // failure keep their values.
                Exceptions.Add(ex);
            }
            catch (Exception)
            {
                // Any other failure, such as a read past the end of the array, is reported as
                // invalid frame data.
                this.Exceptions.Add(new ID3v2InvalidFrameDataException(this));
            }
        }


        public override string FrameID
        {
            get { return ID3GeneralEncapsulatedObjectFrame.FrameIDStr; }
        }

        public override FrameTypes FrameType
        {
            get { return FrameTypes.GeneralEncapsulatedObject; }
        }

        public override string FrameName
        {
            get { return "General Object"; }
        }

        public override string FrameDescription
        {
            get { return "General encapsulated object"; }
        }


        public string FileName
        {
            get { return this.m_fileName; }
            set { this.m_fileName = value; }
        }

        public byte[] EncapsulatedObject
        {
            get { return this.m_encapsulatedObject; }
            set { this.m_encapsulatedObject = value; }
        }

        public override bool IsSet
        {
            get { return this.m_encapsulatedObject != null; }
        }

        public override string ToString()
        {
            return String.Format("Description: '{0}'; MIME Type: '{1}'; Object Size: {2:#,##0}; Object File Name: '{3}'; Text Encoding: '{4}'",
                                 Description, MIMEType, this.EncapsulatedObject.Length, this.FileName,
                                 this.TextEncodingType);
        }

        internal override byte[] GetFrameBytes()
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms);

            // The MIME type is ISO-8859-1 with a single zero byte; the file name and description
            // end in a terminator of the encoding's size.
            byte[] mimeTypeBytes = ID3Helper.EncodeString(this, this.MIMEType, TextEncodingTypes.ISO88591);
            byte[] fileNameBytes = ID3Helper.EncodeTerminatedString(this, this.FileName, this.TextEncodingType);
            // The description is encoded without a terminator; the zero bytes written after it
            // supply one of the encoding's width.
            byte[] descBytes = ID3Helper.EncodeString(this, this.Description, this.TextEncodingType);

            bw.Write((byte)TextEncodingType);
            bw.Write(mimeTypeBytes);
            bw.Write(ID3Helper.NullByte());
            bw.Write(fileNameBytes);
            bw.Write(descBytes);
            bw.Write(new byte[ID3Helper.TerminatorLength(this.TextEncodingType)]);
            // The payload goes last with no terminator, because the parser takes everything that
            // remains.
            bw.Write(this.EncapsulatedObject);

            return ms.ToArray();
        }
    }
}
