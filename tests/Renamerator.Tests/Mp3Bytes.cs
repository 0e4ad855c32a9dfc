using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Renamerator.Tests
{
    /// <summary>Builds the bytes of MP3 files: ID3v2 tags and frames, MPEG frames and ID3v1 tags.</summary>
    static class Mp3Bytes
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        /// <summary>The header of an MPEG1 Layer 3 frame: 128 kbit/s, 44100 Hz, stereo; 417 bytes a frame.</summary>
        public static readonly byte[] FrameHeader = { 0xFF, 0xFB, 0x90, 0x00 };
        public const int FrameLength = 417;

        public static byte[] Join(params byte[][] parts)
        {
            List<byte> all = new List<byte>();
            foreach (byte[] part in parts)
                all.AddRange(part);
            return all.ToArray();
        }

        public static byte[] Tag(byte majorVersion, byte flags, params byte[][] frames)
        {
            byte[] body = Join(frames);
            return Join(new byte[] { (byte)'I', (byte)'D', (byte)'3', majorVersion, 0, flags }, SyncSafe(body.Length), body);
        }

        public static byte[] Tag23(params byte[][] frames)
        {
            return Tag(3, 0, frames);
        }

        /// <summary>An ID3v2.3 frame: its size in 4 plain bytes.</summary>
        public static byte[] Frame(string id, byte[] data, byte formatFlags = 0)
        {
            return Join(Latin1.GetBytes(id), BigEndian(data.Length), new byte[] { 0, formatFlags }, data);
        }

        public static byte[] Frame24(string id, byte[] data)
        {
            return Join(Latin1.GetBytes(id), SyncSafe(data.Length), new byte[] { 0, 0 }, data);
        }

        public static byte[] Text(string text)
        {
            return Join(new byte[] { 0 }, Latin1.GetBytes(text));
        }

        /// <summary>A COMM frame's data in Unicode: each string with its FF FE mark.</summary>
        public static byte[] UnicodeComment(string description, string text)
        {
            return Join(new byte[] { 1 }, Latin1.GetBytes("eng"), Utf16(description), new byte[] { 0, 0 }, Utf16(text));
        }

        public static byte[] Utf16(string text)
        {
            return Join(new byte[] { 0xFF, 0xFE }, Encoding.Unicode.GetBytes(text));
        }

        public static byte[] MpegFrames(int count)
        {
            List<byte> frames = new List<byte>();
            for (int i = 0; i < count; i++)
            {
                frames.AddRange(FrameHeader);
                frames.AddRange(new byte[FrameLength - FrameHeader.Length]);
            }
            return frames.ToArray();
        }

        /// <summary>A first frame holding a Xing header that counts frameCount frames.</summary>
        public static byte[] XingFrame(int frameCount)
        {
            byte[] xing = Join(FrameHeader, new byte[32], Latin1.GetBytes("Xing"), BigEndian(1), BigEndian(frameCount));
            return Join(xing, new byte[FrameLength - xing.Length]);
        }

        /// <summary>An ID3v1.1 tag: 28 comment bytes, a zero and the track number.</summary>
        public static byte[] Id3v1(string title, string artist, string album, string year, string comments, byte track, byte genre)
        {
            return Join(Latin1.GetBytes("TAG"), Field(title, 30), Field(artist, 30), Field(album, 30), Field(year, 4),
                Field(comments, 28), new byte[] { 0, track, genre });
        }

        static byte[] Field(string text, int length)
        {
            byte[] field = new byte[length];
            Latin1.GetBytes(text).CopyTo(field, 0);
            return field;
        }

        static byte[] BigEndian(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        static byte[] SyncSafe(int value)
        {
            return new byte[] { (byte)((value >> 21) & 0x7F), (byte)((value >> 14) & 0x7F), (byte)((value >> 7) & 0x7F), (byte)(value & 0x7F) };
        }
    }

    /// <summary>A folder of its own under the temp folder, deleted with everything in it.</summary>
    sealed class TempFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string Write(string name, params byte[][] parts)
        {
            string path = System.IO.Path.Combine(Path, name);
            File.WriteAllBytes(path, Mp3Bytes.Join(parts));
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }
}
