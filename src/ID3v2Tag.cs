using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// The ID3v2 tag at the start of a file: a 10-byte header ("ID3", version, flags, sync-safe
	/// size), an optional extended header, then frames up to the padding. Versions 2.3 and 2.4 are
	/// decoded; 2.4 differs only in its sync-safe frame sizes.
	/// </summary>
	public class ID3v2Tag : MetaData
	{
		private const int HEADER_SIZE = 10;
		private const byte EXTENDED_HEADER_FLAG = 0x40;
		private const byte FOOTER_FLAG = 0x10;

		/// <summary>
		/// Every frame class with a (byte[]) constructor, by the frame ID it declares; the value is
		/// an instance made without a constructor, only to ask for FrameID and FrameType.
		/// </summary>
		private static readonly Dictionary<string, ID3Frame> s_frameClasses = FindFrameClasses();

		private List<ID3Frame> m_frames = new List<ID3Frame>();
		private ID3TagExceptionCollection m_exceptions = new ID3TagExceptionCollection();

		/// <summary>
		/// Reads the tag at the start of the stream and leaves the stream just past it (at 0 when
		/// there is no tag). Frame decoding problems stay in each frame's Exceptions.
		/// </summary>
		internal ID3v2Tag(BinaryReader reader)
		{
			Stream stream = reader.BaseStream;
			stream.Position = 0;
			if (stream.Length < HEADER_SIZE)
				return;

			byte[] header = reader.ReadBytes(HEADER_SIZE);
			if (header[0] != 'I' || header[1] != 'D' || header[2] != '3')
			{
				stream.Position = 0;
				return;
			}
			byte majorVersion = header[3];
			byte flags = header[5];
			int size = ReadSyncSafe(header, 6);
			byte[] body = reader.ReadBytes(size);

			if (majorVersion == 3 || majorVersion == 4)
				ReadFrames(body, majorVersion, (flags & EXTENDED_HEADER_FLAG) != 0);

			long tagEnd = HEADER_SIZE + size;
			if (majorVersion == 4 && (flags & FOOTER_FLAG) != 0)
				tagEnd += HEADER_SIZE;
			stream.Position = Math.Min(tagEnd, stream.Length);
		}

		private void ReadFrames(byte[] body, byte majorVersion, bool hasExtendedHeader)
		{
			int pos = 0;
			if (hasExtendedHeader)
			{
				// Version 2.3 gives a plain size that leaves out its own 4 bytes (6 or 10); 2.4 a
				// sync-safe size that counts them.
				int extendedSize = -1;
				if (body.Length >= 4)
					extendedSize = (majorVersion == 3) ? ID3Helper.BytesToInt(ID3Helper.SubArray(body, 0, 4)) + 4 : ReadSyncSafe(body, 0);
				bool valid = (majorVersion == 3) ? (extendedSize == 10 || extendedSize == 14) : extendedSize >= 6;
				if (!valid || extendedSize > body.Length)
				{
					m_exceptions.Add(new ID3v2ExtendedHeaderException());
					return;
				}
				pos = extendedSize;
			}

			// A frame header is a 4-character ID, a size and two flag bytes; a zero byte where an
			// ID should start is the padding.
			while (pos + HEADER_SIZE <= body.Length && body[pos] != 0)
			{
				string frameID = ID3Helper.Latin1Encoding().GetString(body, pos, 4);
				int frameSize = (majorVersion == 3) ? ID3Helper.BytesToInt(ID3Helper.SubArray(body, pos + 4, 4)) : ReadSyncSafe(body, pos + 4);
				if (frameSize < 0 || frameSize > body.Length - pos - HEADER_SIZE)
					break;
				FrameFlags frameFlags = new FrameFlags(body[pos + 8], body[pos + 9]);
				byte[] frameBytes = ID3Helper.SubArray(body, pos + HEADER_SIZE, frameSize);
				pos += HEADER_SIZE + frameSize;

				ID3Frame frameClass;
				if (!s_frameClasses.TryGetValue(frameID, out frameClass))
					continue;
				ID3Frame frame;
				if (frameFlags.Compression || frameFlags.Encryption)
				{
					frame = new ID3EncryptedCompressedFrame(frameID, frameClass.FrameType, frameBytes);
				}
				else
				{
					try
					{
						frame = (ID3Frame)Activator.CreateInstance(frameClass.GetType(), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { frameBytes }, null);
					}
					catch (TargetInvocationException)
					{
						// A frame too short or broken for its own layout is left out; the rest
						// of the tag is still read.
						continue;
					}
				}
				frame.FrameFlags = frameFlags;
				m_frames.Add(frame);
			}
		}

		/// <summary>Four bytes of 7 bits each, the high bit always clear.</summary>
		private static int ReadSyncSafe(byte[] bytes, int start)
		{
			return (bytes[start] << 21) | (bytes[start + 1] << 14) | (bytes[start + 2] << 7) | bytes[start + 3];
		}

		private static Dictionary<string, ID3Frame> FindFrameClasses()
		{
			Dictionary<string, ID3Frame> frameClasses = new Dictionary<string, ID3Frame>();
			foreach (Type type in typeof(ID3Frame).Assembly.GetTypes())
			{
				if (type.IsAbstract || !type.IsSubclassOf(typeof(ID3Frame)))
					continue;
				if (type.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(byte[]) }, null) == null)
					continue;
				ID3Frame frameClass = (ID3Frame)FormatterServices.GetUninitializedObject(type);
				frameClasses[frameClass.FrameID] = frameClass;
			}
			return frameClasses;
		}

		/// <summary>Problems of the tag as a whole, such as a corrupt extended header.</summary>
		public ID3TagExceptionCollection Exceptions
		{
			get { return m_exceptions; }
		}

		/// <summary>The first frame of that class, or null.</summary>
		internal T GetFrame<T>() where T : ID3Frame
		{
			foreach (ID3Frame frame in m_frames)
			{
				if (frame is T)
					return (T)frame;
			}
			return null;
		}
	}
}
