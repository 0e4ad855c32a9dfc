/*
 * Locates the first MPEG audio frame in a stream, decodes its four-byte header into level, layer,
 * bitrate, sample rate, mode and flags, and estimates the duration. The scanning constructor walks
 * byte by byte to a plausible sync word, computes the audio byte count and hands off to
 * ParseHeader. The second constructor skips the scan when offset and length are known. ParseHeader
 * decodes fields through static helpers built on GetBitValue, then lets VBRInfo read on from the
 * same position. Failures land in Exception instead of being thrown, except for an empty stream.
 */
using System.IO;
using System;
namespace HundredMilesSoftware.UltraID3Lib
{
	public class MPEGFrameInfo : MetaData
	{
		/// <summary>
		/// lastAudioFrameOffset is the number of bytes at the end of the stream left out of the
		/// audio length.
		/// </summary>
		internal MPEGFrameInfo(BinaryReader reader, int lastAudioFrameOffset)
		{
			try
			{
				//Find the first syncword (skip ID3v2 of ID3v1 tags)
				while(true) //infinite till exception or finding an MPEG frame
				{
					// The && short-circuits, so the second byte is read only after a 0xFF; a
					// second byte below 224 has still been consumed, and scanning resumes after
					// it.
					if(reader.ReadByte() == 0xFF && reader.ReadByte() >= 224)
					{
						//NOTE: layer bits could be either 0x11100000 or 0*10000000.
						byte b = reader.ReadByte();
						// A third byte of 0xF0 or more has all four bitrate bits set. The
						// reserved sample rate code 3 is rejected as well. Both cases go back to
						// scanning.
						if(b < 0xF0 && (b & 0x0C) != 0x0C)
						{
							break;
						}
					}
				}
				// The loop stops exactly three bytes past the 0xFF, so subtracting 3 gives the
				// offset of the sync byte itself.
				m_firstAudioFrameIndex = reader.BaseStream.Position-3; //go back and start at FF xx
				long audioDataLength = GetAudioDataLength(reader.BaseStream.Length, m_firstAudioFrameIndex, lastAudioFrameOffset);	
				// ParseHeader seeks back to this offset and reads all four header bytes again.
				ParseHeader(reader, audioDataLength, m_firstAudioFrameIndex);
			}
			catch(EndOfStreamException)
			{
				// -1 marks "no frame found", and an empty VBRInfo is created so VBRInfo is not
				// null on this path.
				m_firstAudioFrameIndex = -1;
				m_vbrInfo = new VBRInfo();
				// A non-empty stream without a header is reported through Exception; only a
				// zero-length stream throws.
				if(reader.BaseStream.Length>0)
					m_exception = new MPEGInfoNotFoundException(this); //went beyond the end
				else
					throw new ID3ZeroLengthFileException();
			}
	
		}

		/// <summary>
		/// No scan is done: the offset is taken as given, and if it does not hold 0xFF followed by
		/// a byte of 224 or more, Exception holds a format error.
		/// </summary>
		internal MPEGFrameInfo(BinaryReader reader, long audioDataLength, long firstAudioFrameIndex)
		{
			m_firstAudioFrameIndex = firstAudioFrameIndex;
			ParseHeader(reader, audioDataLength, firstAudioFrameIndex);		
		}

		//Call this method externally when reading MPEG 1 LAyer 3 raw files and 0 for lastAudioFrameOffset.	
		static public long GetAudioDataLength(long fileLength, long firstAudioFrameIndex, int lastAudioFrameOffset)
		{
			// For a 5,000,000-byte file with the first frame at 2,048 and 128 bytes left out:
			// (5,000,000 - 2,048) - 128 = 4,997,824.
			return (fileLength-firstAudioFrameIndex)-(lastAudioFrameOffset);
		}

		private void ParseHeader(BinaryReader reader, long audioDataLength, long firstAudioFrameIndex)
		{
			// Reset so a successful parse leaves Exception null; each failure branch below sets it
			// again.
			m_exception = null;
			reader.BaseStream.Position = firstAudioFrameIndex;
			try
			{
				byte b0 = reader.ReadByte(); //0xFF E0
				// Anything other than 0xFF then a byte of 224 or more is a format error, and the
				// decoded fields keep their Unknown or zero defaults.
				if(b0 == 0xFF)
				{
					byte b1 = reader.ReadByte();
					if(b1 >= 224)
					{
						//0xFF E0 0XX XX
						byte b = reader.ReadByte();
						byte b2 = reader.ReadByte();
						m_level = GetLevel(b1);
						m_layer = GetLayer(b1);
						m_protectionFlag = GetProtectionFlag(b1);
						m_bitrate = CalcBitrate(this.Level, this.Layer, b);
						m_frequency = CalcFrequency(this.Level, b);
						m_paddingFlag = GetPaddingFlag(b);
						m_privateFlag = GetPrivateFlag(b);
						m_mode = GetMode(b2);
						m_copyrightFlag = GetCopyrightFlag(b2);
						m_originalFlag = GetOriginalFlag(b2);
						m_emphasis = GetEmphasis(b2);
						m_playTime = GetDuration(this.Bitrate, audioDataLength);
						// A zero bitrate or a zero audio length gives zero duration; it is
						// recorded as an error, but VBRInfo is still read.
						if(TimeSpan.Equals(TimeSpan.Zero, m_playTime))
							m_exception = new MPEGInvalidHeaderZeroDurationException(this);
						
						// VBRInfo starts reading right after the fourth header byte, where the
						// reader now stands.
						m_vbrInfo = new VBRInfo(reader, m_frequency, m_mode, m_layer, m_level);					
					}
					else
					{
						m_exception = new MPEGInvalidHeaderFormatException(this, firstAudioFrameIndex);
					}
				}
				else
				{
					m_exception = new MPEGInvalidHeaderFormatException(this, firstAudioFrameIndex);
				}
			}
			catch(EndOfStreamException)
			{
				// Running out of bytes here is stored, not rethrown, so the scanning constructor's
				// catch does not see it.
				m_exception = new MPEGInfoNotFoundException(this);
			}
		}

		public short Bitrate
		{
			get
			{
				return m_bitrate;
			}
		}

		public int Frequency
		{
			get
			{
				return m_frequency;
			}
		}

		public ModeTypes Mode
		{
			get
			{
				return m_mode;
			}
		}

		public bool CopyrightFlag
		{
			get
			{
				return m_copyrightFlag;
			}
		}

		public bool OriginalFlag
		{
			get
			{
				return m_originalFlag;
			}
		}

		public bool PaddingFlag
		{
			get
			{
				return m_paddingFlag;
			}
		}

		public bool PrivateFlag
		{
			get
			{
				return m_privateFlag;
			}
		}

		public EmphasisTypes Emphasis
		{
			get
			{
				return m_emphasis;
			}
		}

		public TimeSpan Duration
		{
			get
			{
				return m_playTime;
			}
		}

		public LevelTypes Level
		{
			get
			{
				return m_level;
			}
		}

		public LayerTypes Layer
		{
			get
			{
				return m_layer;
			}
		}

		public bool ProtectionFlag
		{
			get
			{
				return m_protectionFlag;
			}
		}

		public VBRInfo VBRInfo
		{
			get
			{
				return m_vbrInfo;
			}
		}

		static private LevelTypes GetLevel(byte header)
		{
			// For 0xFB, bits 3-4 give 3, MPEG1; code 1 maps to Unknown.
			switch(GetBitValue(header, 3, 2))
			{
				case 0:
					return LevelTypes.MPEG2_5;
				case 1:
					return LevelTypes.Unknown;
				case 2:
					return LevelTypes.MPEG2;
				case 3:
					return LevelTypes.MPEG1;
				default:
					return LevelTypes.Unknown;
			}
		}

		static private LayerTypes GetLayer(byte header)
		{
			// The codes run in reverse: for 0xFB, bits 1-2 give 1, which is Layer 3, and code 3 is
			// Layer 1.
			switch(GetBitValue(header, 1, 2))
			{
				case 0:
					return LayerTypes.Reserved;
				case 1:
					return LayerTypes.MPEGLayer3;
				case 2:
					return LayerTypes.MPEGLayer2;
				case 3:
					return LayerTypes.MPEGLayer1;
				default:
					return LayerTypes.Unknown;
			}
		}

		static private short CalcBitrate(LevelTypes level, LayerTypes layer, byte header)
		{
			// Results are kbit/s; for example 0x90 gives index 9, which is 128 for MPEG1 Layer 3
			// and 80 for MPEG2 Layer 3.
			byte index = GetBitValue(header, 4, 4);
			
			switch(level)
			{
				case LevelTypes.MPEG1:
					switch(layer)
					{
						case LayerTypes.MPEGLayer1:
							switch(index)
							{
								case 0:			//0000
									return 0;
								case 1:			//0001
									return 32;
								case 2:		//0010
									return 64;
								case 3:		//0011
									return 96;
								case 4:		//0100
									return 128;
								case 5:		//0101
									return 160;
								case 6:		//0110
									return 192;
								case 7:	//0111
									return 224;
								case 8:	//1000
									return 256;
								case 9:	//1001
									return 288;
								case 10:	//1010
									return 320;
								case 11:	//1011
									return 352;
								case 12:	//1100
									return 384;
								case 13:	//1101
									return 416;
								case 14:	//1110
									return 448;
								case 15:	//1111
									return 0;
							}
							break;
						case LayerTypes.MPEGLayer2:
							switch(index)
							{
								case 0:			//0000
									return 0;
								case 1:			//0001
									return 32;
								case 2:		//0010
									return 48;
								case 3:		//0011
									return 56;
								case 4:		//0100
									return 64;
								case 5:		//0101
									return 80;
								case 6:		//0110
									return 96;
								case 7:	//0111
									return 112;
								case 8:	//1000
									return 128;
								case 9:	//1001
									return 160;
								case 10:	//1010
									return 192;
								case 11:	//1011
									return 224;
								case 12:	//1100
									return 256;
								case 13:	//1101
									return 320;
								case 14:	//1110
									return 384;
								case 15:	//1111
									return 0;
							}
							break;
						case LayerTypes.MPEGLayer3:
							switch(index)
							{
								case 0:			//0000
									return 0;
								case 1:			//0001
									return 32;
								case 2:		//0010
									return 40;
								case 3:		//0011
									return 48;
								case 4:		//0100
									return 56;
								case 5:		//0101
									return 64;
								case 6:		//0110
									return 80;
								case 7:	//0111
									return 96;
								case 8:	//1000
									return 112;
								case 9:	//1001
									return 128;
								case 10:	//1010
									return 160;
								case 11:	//1011
									return 192;
								case 12:	//1100
									return 224;
								case 13:	//1101
									return 256;
								case 14:	//1110
									return 320;
								case 15:	//1111
									return 0;
							}
							break;
					}
					break;
				case LevelTypes.MPEG2:
				case LevelTypes.MPEG2_5:
					switch(layer)
					{
						case LayerTypes.MPEGLayer1:
							switch(index)
							{
								case 0:   //0000
									return 0;
								case 1:  //0001
									return 32;
								case 2:    //0010
									return 48;
								case 3:    //0011
									return 56;
								case 4:      //0100
									return 64;
								case 5:     //0101
									return 80;
								case 6:     //0110
									return 96;
								case 7:    //0111
									return 112;
								case 8:     //1000
									return 128;
								case 9:     //1001
									return 144;
								case 10:    //1010
									return 160;
								case 11:    //1011
									return 176;
								case 12:    //1100
									return 192;
								case 13:    //1101
									return 224;
								case 14:    //1110
									return 256;
								case 15:    //1111
									return 0;
							}
							break;
						case LayerTypes.MPEGLayer2:
						case LayerTypes.MPEGLayer3:
							switch(index)
							{
								case 0:   //0000
									return 0;
								case 1:  //0001
									return 8;
								case 2:    //0010
									return 16;
								case 3:    //0011
									return 24;
								case 4:      //0100
									return 32;
								case 5:     //0101
									return 40;
								case 6:     //0110
									return 48;
								case 7:    //0111
									return 56;
								case 8:     //1000
									return 64;
								case 9:     //1001
									return 80;
								case 10:    //1010
									return 96;
								case 11:    //1011
									return 112;
								case 12:    //1100
									return 128;
								case 13:    //1101
									return 144;
								case 14:    //1110
									return 160;
								case 15:    //1111
									return 0;
							}
							break;
					}
					break;
			}
			// An Unknown level or a layer outside 1-3 reaches here and yields 0.
			return 0;
		}

		/// <summary>
		/// Uses bits 2-3 of byte 2. MPEG2 rates are half of MPEG1's and MPEG2.5 rates a quarter,
		/// and the reserved code 3 returns 0.
		/// </summary>
		static private int CalcFrequency(LevelTypes level, byte header)
		{
			// For MPEG2.5 with code 0, the MPEG2 value 22050 is halved to 11025 Hz.
			switch(level)
			{
				case LevelTypes.MPEG1:
					switch(GetBitValue(header, 2, 2))
					{
						case 0:
							return 44100;
						case 1:
							return 48000;
						case 2:
							return 32000;
						default:
							return 0;
					}
				case LevelTypes.MPEG2:
					switch(GetBitValue(header, 2, 2))
					{
						case 0:
							return 22050;
						case 1:
							return 24000;
						case 2:
							return 16000;
						default:
							return 0;
					}
				case LevelTypes.MPEG2_5:
					return CalcFrequency(LevelTypes.MPEG2, header) / 2;
				default:
					return 0;
			}

		}

		static private bool GetProtectionFlag(byte header)
		{
			return GetBitValue(header, 0, 1) != 0; //if false then CRC present
		}
		
		static private bool GetPaddingFlag(byte header)
		{
			return GetBitValue(header, 1, 1) != 0; //if true then padding used
		}

		static private bool GetPrivateFlag(byte header)
		{
			// Same bit position as the protection flag, but read from byte 3 rather than byte 2.
			return GetBitValue(header, 0, 1) != 0;
		}

		static private ModeTypes GetMode(byte header)
		{
			switch(GetBitValue(header, 6, 2))
			{
				case 0:
					return ModeTypes.Stereo;
				case 1:
					return ModeTypes.JointStereo;
				case 2:
					return ModeTypes.DualChannel;
				case 3:
					return ModeTypes.Mono;
				default:
					return ModeTypes.Unknown;
			}
		}

		static private bool GetCopyrightFlag(byte header)
		{
			return GetBitValue(header, 3, 1) != 0;
		}

		static private bool GetOriginalFlag(byte header)
		{
			return GetBitValue(header, 2, 1) != 0;
		}

		static private EmphasisTypes GetEmphasis(byte header)
		{
			switch(GetBitValue(header, 0, 2))
			{
				case 0:
					return EmphasisTypes.None;
				case 1:
					return EmphasisTypes.Emphasis5015ms;
				case 2:
					return EmphasisTypes.None;
				case 3:
					return EmphasisTypes.CCITTj17;
				default:
					return EmphasisTypes.None;
			}
		}		

		static public TimeSpan GetDuration(int bitrate, long audioDataLength)
		{
			// Returning zero here avoids dividing by a zero bitrate.
			if(bitrate==0)
				return TimeSpan.Zero;
			// Bitrate is in kbit/s, so bytes times 8 divided by it gives milliseconds: 4,997,824
			// bytes at 128 gives 39,982,592 / 128 = 312,364 ms, about 5 min 12 s.
			return TimeSpan.FromMilliseconds(((double)audioDataLength * 8)/((double)bitrate) );	
		}

		static private byte GetBitValue(byte header, int bitIndex, int bitCount)
		{
			// Takes bitCount bits starting at bitIndex (bit 0 least significant) as floor(h / 2^i)
			// - floor(h / 2^(i+c)) * 2^c, the same as (h >> i) & ((1 << c) - 1); for h = 0xFB, i =
			// 3, c = 2: 31 - 7 * 4 = 3.
			return (byte)Math.Round(Microsoft.VisualBasic.Conversion.Int(header / Math.Pow(2, bitIndex)) - Microsoft.VisualBasic.Conversion.Int(header / Math.Pow(2, bitIndex + bitCount)) * Math.Pow(2, bitCount));
		}

		/// <summary>
		/// Null after a successful parse; otherwise it holds the problem stored during scanning or
		/// decoding.
		/// </summary>
		public MPEGInfoException Exception
		{
			get
			{
				return m_exception;
			}
		}

		/// <summary>
		/// Returns the length in bytes of the first MPEG frame, taking its level and layer.
		/// </summary>
		/// <returns>Number of bytes in the first MP3 Frame.</returns>
		public int GetFrameLength()
		{
			//Some formulas from http://mpgedit.org/mpgedit/mpeg_format/MP3Format.html
			switch(m_layer)
			{
				// Layer 1 counts in slots of 4 bytes, and padding adds one slot.
				case LayerTypes.MPEGLayer1:
				{
					int paddingSize;
					if(m_paddingFlag)
						paddingSize = 1; //1 slot
					else
						paddingSize = 0; //no bytes
					// For example, 128 kbit/s at 44100 Hz with no padding gives floor(12 * 128000 /
					// 44100) * 4 = 34 * 4 = 136.
					return (int)System.Math.Round(( System.Math.Floor((double)(12 * ( m_bitrate*1000)) / (double)m_frequency) + paddingSize) * 4);
				}
				// Layer 2 uses the Layer 3 formula. MPEG2 and MPEG2.5 Layer 3 frames hold half the
				// samples, so they take 72 in place of 144.
				case LayerTypes.MPEGLayer2:
				case LayerTypes.MPEGLayer3:
				{
					int paddingSize;
					if(m_paddingFlag)
						paddingSize = 1; //1 byte
					else
						paddingSize = 0; //no bytes
					int coefficient = (m_layer == LayerTypes.MPEGLayer3 && m_level != LevelTypes.MPEG1) ? 72 : 144;
					// Padding is added before Floor, so it counts a whole byte: MPEG1 Layer 3 at
					// 128 kbit/s and 44100 Hz gives floor(417.96) = 417, or 418 with padding.
					return (int)System.Math.Round(System.Math.Floor(coefficient * ((double)(m_bitrate*1000) / (double)m_frequency ) + paddingSize));
				}
			}
			// A Reserved or Unknown layer, as left after a failed parse, gives 0.
			return 0;
		}

		public long FirstAudioFrameIndex
		{
			get
			{
				return m_firstAudioFrameIndex;
			}
		}

		#region Fields
		private TimeSpan m_playTime = TimeSpan.Zero;
		private short m_bitrate;
		private int m_frequency;
		private LevelTypes m_level = LevelTypes.Unknown;
		private LayerTypes m_layer = LayerTypes.Unknown;
		private bool m_protectionFlag;
		private ModeTypes m_mode = ModeTypes.Unknown;
		private bool m_copyrightFlag;
		private bool m_originalFlag;
		private EmphasisTypes m_emphasis = EmphasisTypes.Unknown;
		private bool m_paddingFlag;
		private bool m_privateFlag;
		private long m_firstAudioFrameIndex;
		private VBRInfo m_vbrInfo;
		private MPEGInfoException m_exception;
		#endregion
		
	}

	/// <summary>
	/// Whole-track totals supplied at construction; this class computes none of them and they
	/// cannot change afterwards.
	/// </summary>
	public class MPEGTrackInfo
	{
		internal MPEGTrackInfo(long numberFrames, short averageBitRate, TimeSpan duration)
		{
			this.m_numberFrames = numberFrames;
			this.m_averageBitrate = averageBitRate;
			this.m_duration = duration;
		}

		public long FrameCount
		{
			get
			{
				return m_numberFrames;
			}
		}

		public short AverageBitRate
		{
			get
			{
				return m_averageBitrate;
			}
		}

		public TimeSpan Duration
		{
			get
			{
				return m_duration;
			}
		}

		public override string ToString()
		{
			return (String.Format("Frame Count: {0}.", m_numberFrames) + "\r\n" + String.Format("Average Bit Rate: {0}.", m_averageBitrate) + "\r\n" + String.Format("Duration: {0}.", m_duration) );
		}

		#region Fields
		long m_numberFrames;
		short m_averageBitrate;
		TimeSpan m_duration;
		#endregion
	}

}
