namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// The two flag bytes of an ID3v2.3 frame header: status (%abc00000) and format (%ijk00000).
	/// </summary>
	public class FrameFlags
	{
		private byte _statusFlags;
		private byte _formatFlags;

		public FrameFlags()
		{
		}

		internal FrameFlags(byte statusFlags, byte formatFlags)
		{
			_statusFlags = statusFlags;
			_formatFlags = formatFlags;
		}

		/// <summary>The frame data is zlib-compressed (format bit i).</summary>
		public bool Compression
		{
			get { return (_formatFlags & 0x80) != 0; }
		}

		/// <summary>The frame data is encrypted (format bit j).</summary>
		public bool Encryption
		{
			get { return (_formatFlags & 0x40) != 0; }
		}
	}
}
