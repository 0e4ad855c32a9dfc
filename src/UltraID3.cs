using System;
using System.IO;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// Reads an MP3 file's ID3v2 tag, first MPEG frame and ID3v1 tag. Each value comes from the
	/// ID3v2 frame when it is there and not empty, else from the ID3v1 tag.
	/// </summary>
	public class UltraID3
	{
		private string m_fileName = string.Empty;
		private long m_size;
		private ID3v2Tag m_v2Tag;
		private ID3v1Tag m_v1Tag;
		private MPEGFrameInfo m_mpegInfo;

		/// <summary>
		/// Reads the file afresh. The audio is looked for after the ID3v2 tag and before the
		/// trailing ID3v1 and Lyrics3v2 bytes. An empty file throws ID3ZeroLengthFileException.
		/// </summary>
		public void Read(string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			using (BinaryReader reader = new BinaryReader(stream, ID3Helper.Latin1Encoding()))
			{
				m_fileName = fileName;
				m_size = stream.Length;
				m_mpegInfo = null;
				m_v2Tag = new ID3v2Tag(reader);
				long audioStart = stream.Position;
				m_v1Tag = new ID3v1Tag(reader, fileName);
				stream.Position = audioStart;
				m_mpegInfo = new MPEGFrameInfo(reader, m_v1Tag.GetLyrics3v2Size());
			}
		}

		public string Album
		{
			get { return TextOf(m_v2Tag.GetFrame<ID3AlbumFrame>(), m_v1Tag.Album); }
		}

		public string Artist
		{
			get { return TextOf(m_v2Tag.GetFrame<ID3ArtistFrame>(), m_v1Tag.Artist); }
		}

		public string Comments
		{
			get { return TextOf(m_v2Tag.GetFrame<ID3CommentsFrame>(), m_v1Tag.Comments); }
		}

		public string Title
		{
			get { return TextOf(m_v2Tag.GetFrame<ID3TitleFrame>(), m_v1Tag.Title); }
		}

		public string Genre
		{
			get
			{
				ID3GenreFrame frame = m_v2Tag.GetFrame<ID3GenreFrame>();
				if (frame != null && !string.IsNullOrEmpty(frame.Genre))
					return frame.Genre;
				return m_v1Tag.GenreName;
			}
		}

		public short? Year
		{
			get
			{
				ID3YearFrame frame = m_v2Tag.GetFrame<ID3YearFrame>();
				if (frame != null && frame.Year.HasValue)
					return frame.Year;
				return m_v1Tag.Year;
			}
		}

		public short? TrackNum
		{
			get
			{
				ID3TrackNumFrame frame = m_v2Tag.GetFrame<ID3TrackNumFrame>();
				if (frame != null && frame.TrackNum.HasValue)
					return frame.TrackNum;
				return m_v1Tag.TrackNum;
			}
		}

		public short? TrackCount
		{
			get
			{
				ID3TrackNumFrame frame = m_v2Tag.GetFrame<ID3TrackNumFrame>();
				return (frame != null) ? frame.TrackCount : null;
			}
		}

		/// <summary>The VBR header's play time when there is one, else the first header's.</summary>
		public TimeSpan Duration
		{
			get
			{
				if (m_mpegInfo == null)
					return TimeSpan.Zero;
				if (m_mpegInfo.VBRInfo != null && m_mpegInfo.VBRInfo.WasFound)
					return m_mpegInfo.VBRInfo.Duration;
				return m_mpegInfo.Duration;
			}
		}

		/// <summary>The file's length in bytes.</summary>
		public long Size
		{
			get { return m_size; }
		}

		public string FileName
		{
			get { return m_fileName; }
		}

		private static string TextOf(ID3TextFrame frame, string v1Text)
		{
			if (frame != null && !string.IsNullOrEmpty(frame.Text))
				return frame.Text;
			return v1Text;
		}
	}
}
