/*
 * Keeps an encrypted or compressed frame as its untouched bytes, with the identifier and frame
 * type supplied by whoever creates it. Those same bytes are returned unchanged when the tag is
 * written.
 */
using System;
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3EncryptedCompressedFrame : ID3Frame
	{
		private string m_frameID;
		private FrameTypes m_frameType;
		private byte[] m_frameBytes;

		internal ID3EncryptedCompressedFrame(string frameID, FrameTypes frameType, byte[] frameBytes)
		{
			m_frameID = frameID;
			m_frameType = frameType;
			m_frameBytes = frameBytes;
		}

        public override string FrameID
		{
			get { return m_frameID; }
		}

		public override FrameTypes FrameType
		{
			get { return m_frameType; }
		}

        public override string ToString()
        {
            return String.Format("Frame Description: {0}; Size: {1}", this.FrameType, this.m_frameBytes.Length);
        }

		/// <summary>
		/// Returns the stored array itself rather than a copy, so changes made through FrameBytes
		/// show up in the written output.
		/// </summary>
		internal override byte[] GetFrameBytes()
		{
			return this.m_frameBytes;
		}


        public override string FrameName
        {
            get { return "Encrypted/Compressed"; }
        }

        public override string FrameDescription
        {
            get { return "Encrypted and/or compressed"; }
        }


        /// <summary>
        /// An empty byte array counts as unset.
        /// </summary>
        public override bool IsSet
        {
            get { return this.m_frameBytes.Length > 0; }
        }

        public byte[] FrameBytes
        {
            get { return this.m_frameBytes; }
        }



    }
}
