/*
 * Checks the ID3v1 tag reader and the MPEG frame-header reader on small files written to a
 * temporary folder. Each test builds the file's bytes, opens the file with a Latin-1 reader and
 * parses it. It then asserts the parsed fields, the recorded exceptions, and the computed lengths
 * and play time. One test also writes a tag back and reads it again.
 */
using System;
using System.IO;
using System.Text;
using HundredMilesSoftware.UltraID3Lib;
using Xunit;

namespace Renamerator.Tests
{
    public class ID3v1AndMPEGTests
    {
        static BinaryReader Open(string path)
        {
            // Code page 28591 is ISO-8859-1, so each byte of tag text maps to one char.
            return new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read), Encoding.GetEncoding(28591));
        }

        [Fact]
        public void ID3v1Tag_reads_the_fields_and_the_track_number_after_the_comments()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Two audio frames come before the 128-byte ID3v1 tag. The test reads back 7 as
                // the track number and genre 17 as Rock.
                string path = folder.Write("a.mp3", Mp3Bytes.MpegFrames(2), Mp3Bytes.Id3v1("Title", "Artist", "Album", "1999", "Comments", 7, 17));
                using (BinaryReader reader = Open(path))
                {
                    ID3v1Tag tag = new ID3v1Tag(reader, path);

                    Assert.True(tag.ExistsInFile);
                    Assert.Equal("Title", tag.Title);
                    Assert.Equal("Artist", tag.Artist);
                    Assert.Equal("Album", tag.Album);
                    Assert.Equal((short)1999, tag.Year);
                    Assert.Equal("Comments", tag.Comments);
                    Assert.Equal((byte)7, tag.TrackNum);
                    Assert.Equal("Rock", tag.GenreName);
                    Assert.Empty(tag.Exceptions);
                    // With no Lyrics3v2 block, the trailing size is just the 128 tag bytes.
                    // UltraID3.Read passes this size to MPEGFrameInfo as the bytes to leave out of
                    // the audio.
                    Assert.Equal(128, tag.GetLyrics3v2Size());
                }
            }
        }

        [Fact]
        public void ID3v1Tag_writes_values_with_trailing_spaces_within_the_128_bytes()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = folder.Write("a.mp3", Mp3Bytes.MpegFrames(1), Mp3Bytes.Id3v1("Title", "Artist", "Album", "1999", "Comments", 7, 17));
                ID3v1Tag tag;
                using (BinaryReader reader = Open(path))
                    tag = new ID3v1Tag(reader, path);
                // "New title" plus 30 spaces is 39 characters, more than the title field. The
                // reread must still give the title without the spaces.
                tag.Title = "New title" + new string(' ', 30);
                tag.Write();

                // The tag is overwritten in place, so the file still holds one frame and 128 tag
                // bytes.
                Assert.Equal(Mp3Bytes.FrameLength + 128, new FileInfo(path).Length);
                using (BinaryReader reader = Open(path))
                {
                    tag = new ID3v1Tag(reader, path);
                    Assert.Equal("New title", tag.Title);
                    Assert.Equal("Artist", tag.Artist);
                    Assert.Equal("Rock", tag.GenreName);
                }
            }
        }

        [Fact]
        public void ID3v1Tag_records_a_year_that_is_no_number_and_reads_on()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Year "19x9" is not a number, genre 255 names no genre, and track byte 0 gives no
                // track number.
                string path = folder.Write("a.mp3", Mp3Bytes.MpegFrames(1), Mp3Bytes.Id3v1("Title", "", "", "19x9", "", 0, 255));
                using (BinaryReader reader = Open(path))
                {
                    ID3v1Tag tag = new ID3v1Tag(reader, path);

                    // The bad year becomes the only recorded exception instead of being thrown,
                    // and the other fields are still read.
                    Assert.IsType<ID3YearFormatException>(Assert.Single(tag.Exceptions));
                    Assert.Null(tag.Year);
                    Assert.Null(tag.TrackNum);
                    Assert.Equal("", tag.GenreName);
                    Assert.Equal("Title", tag.Title);
                }
            }
        }

        [Fact]
        public void MPEGFrameInfo_reads_the_first_header_and_the_play_time_of_a_CBR_stream()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Three junk bytes come first, so the first frame sync is found at index 3.
                string path = folder.Write("a.mp3", new byte[] { 1, 2, 3 }, Mp3Bytes.MpegFrames(100));
                using (BinaryReader reader = Open(path))
                {
                    // The 0 means no trailing bytes are left out of the audio, since no ID3v1 tag
                    // follows here.
                    MPEGFrameInfo info = new MPEGFrameInfo(reader, 0);

                    Assert.Null(info.Exception);
                    Assert.Equal(3, info.FirstAudioFrameIndex);
                    Assert.Equal(LevelTypes.MPEG1, info.Level);
                    Assert.Equal(LayerTypes.MPEGLayer3, info.Layer);
                    Assert.Equal(ModeTypes.Stereo, info.Mode);
                    Assert.Equal((short)128, info.Bitrate);
                    Assert.Equal(44100, info.Frequency);
                    Assert.Equal(Mp3Bytes.FrameLength, info.GetFrameLength());
                    // 41,700 bytes at 128 kbit/s.
                    Assert.Equal(2606, info.Duration.TotalMilliseconds);
                    // With no Xing or Info header, WasFound stays false, and UltraID3.Duration
                    // then falls back to this first-header time.
                    Assert.False(info.VBRInfo.WasFound);
                }
            }
        }

        static MPEGFrameInfo ParseAfterThreeBytes(params byte[] header)
        {
            using (TempFolder folder = new TempFolder())
            {
                // The header under test sits at offset 3 and is followed by 1000 zero bytes.
                string path = folder.Write("a.mp3", new byte[] { 1, 2, 3 }, header, new byte[1000]);
                using (BinaryReader reader = Open(path))
                    return new MPEGFrameInfo(reader, 1004, 3);
            }
        }

        [Fact]
        public void MPEGFrameInfo_takes_the_rate_and_frame_length_of_each_level_and_layer()
        {
            // MPEG2.5 Layer 3 at 64 kbit/s: a quarter of MPEG1's rate, and 72 * 64000 / 11025 bytes.
            MPEGFrameInfo info = ParseAfterThreeBytes(0xFF, 0xE3, 0x80, 0x00);
            Assert.Equal(LevelTypes.MPEG2_5, info.Level);
            Assert.Equal(11025, info.Frequency);
            // 72 * 64000 / 11025 is 417.96, and the frame length is truncated to 417.
            Assert.Equal(417, info.GetFrameLength());
            Assert.Equal(3, info.FirstAudioFrameIndex);

            // MPEG1 Layer 2 at 128 kbit/s, 44100 Hz: 144 * 128000 / 44100 bytes.
            info = ParseAfterThreeBytes(0xFF, 0xFD, 0x80, 0x00);
            Assert.Equal(LayerTypes.MPEGLayer2, info.Layer);
            // 144 * 128000 / 44100 is also 417.96, and it is truncated to 417 as well.
            Assert.Equal(417, info.GetFrameLength());

            // MPEG1 Layer 1 at 128 kbit/s, 44100 Hz, padded: 34 slots of 4 bytes and one more.
            info = ParseAfterThreeBytes(0xFF, 0xFF, 0x42, 0x00);
            Assert.Equal(LayerTypes.MPEGLayer1, info.Layer);
            // 12 * 128000 / 44100 is 34.8, truncated to 34 slots: 136 bytes plus the 4-byte
            // padding slot.
            Assert.Equal(140, info.GetFrameLength());
        }

        [Fact]
        public void MPEGFrameInfo_records_a_file_with_no_frame_sync()
        {
            using (TempFolder folder = new TempFolder())
            {
                // 0xFF looks like the start of a sync, but 0x10 lacks the high bits that must
                // follow it, so no header is found.
                string path = folder.Write("a.mp3", Encoding.ASCII.GetBytes("no audio here"), new byte[] { 0xFF, 0x10 });
                using (BinaryReader reader = Open(path))
                {
                    MPEGFrameInfo info = new MPEGFrameInfo(reader, 0);

                    Assert.IsType<MPEGInfoNotFoundException>(info.Exception);
                    // When no frame is found, the index is -1 and the play time is zero, and the
                    // problem is kept in Exception rather than thrown.
                    Assert.Equal(-1, info.FirstAudioFrameIndex);
                    Assert.Equal(TimeSpan.Zero, info.Duration);
                }
            }
        }
    }
}
