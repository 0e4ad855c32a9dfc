using System;
using System.IO;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// The Xing or Info header that a VBR encoder puts in the first audio frame, after the side
	/// information. Its frame count gives the play time that a VBR file's first header cannot.
	/// </summary>
	public class VBRInfo
	{
		private const int FRAMES_FLAG = 0x01;

		private bool m_wasFound;
		private TimeSpan m_duration = TimeSpan.Zero;

		/// <summary>No VBR header.</summary>
		public VBRInfo()
		{
		}

		/// <summary>
		/// Reads from just past the 4-byte frame header. A file too short for the header, or one
		/// with no "Xing"/"Info" tag or no frame count, leaves WasFound false.
		/// </summary>
		internal VBRInfo(BinaryReader reader, int frequency, ModeTypes mode, LayerTypes layer, LevelTypes level)
		{
			// The side information that comes first is 32 or 17 bytes for MPEG1 and 17 or 9 for
			// MPEG2 and MPEG2.5, the smaller size being for mono.
			int sideInfoSize;
			if (level == LevelTypes.MPEG1)
				sideInfoSize = (mode == ModeTypes.Mono) ? 17 : 32;
			else
				sideInfoSize = (mode == ModeTypes.Mono) ? 9 : 17;

			Stream stream = reader.BaseStream;
			if (frequency == 0 || stream.Length - stream.Position < sideInfoSize + 12)
				return;

			stream.Position += sideInfoSize;
			string tag = new string(reader.ReadChars(4));
			if (tag != "Xing" && tag != "Info")
				return;

			if ((ReadBigEndianInt(reader) & FRAMES_FLAG) == 0)
				return;
			long frameCount = (uint)ReadBigEndianInt(reader);

			m_duration = TimeSpan.FromSeconds((double)frameCount * GetSamplesPerFrame(layer, level) / frequency);
			m_wasFound = true;
		}

		public bool WasFound
		{
			get { return m_wasFound; }
		}

		/// <summary>The frame count times the samples of a frame, over the sampling frequency.</summary>
		public TimeSpan Duration
		{
			get { return m_duration; }
		}

		static private int ReadBigEndianInt(BinaryReader reader)
		{
			return ID3Helper.BytesToInt(reader.ReadBytes(4));
		}

		static private int GetSamplesPerFrame(LayerTypes layer, LevelTypes level)
		{
			switch (layer)
			{
				case LayerTypes.MPEGLayer1:
					return 384;
				case LayerTypes.MPEGLayer3:
					return (level == LevelTypes.MPEG1) ? 1152 : 576;
				default:
					return 1152;
			}
		}
	}
}
