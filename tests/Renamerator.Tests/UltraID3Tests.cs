/*
 * These tests check the UltraID3 reader against MP3 files built byte by byte with Mp3Bytes, each
 * in its own TempFolder that the using block deletes. They cover reading a full ID3v2.3 tag,
 * falling back to ID3v1 for missing values, the play time from a Xing header, a non-MP3 file read
 * after an MP3 file on the same instance, and an empty file.
 */
using System;
using System.IO;
using System.Text;
using HundredMilesSoftware.UltraID3Lib;
using Xunit;

namespace Renamerator.Tests
{
    public class UltraID3Tests
    {
        [Fact]
        public void Read_gives_every_value_of_an_ID3v23_tag()
        {
            using (TempFolder folder = new TempFolder())
            {
                // "(17)" is a genre number that the reader turns into "Rock", "3/12" splits into
                // track 3 of 12, and the comment is UTF-16 so that "Grüße" checks non-ASCII
                // decoding. The 64 trailing zero bytes are padding counted in the tag size, which
                // the reader must skip.
                byte[] tag = Mp3Bytes.Tag23(
                    Mp3Bytes.Frame("TIT2", Mp3Bytes.Text("The Title")),
                    Mp3Bytes.Frame("TPE1", Mp3Bytes.Text("The Artist")),
                    Mp3Bytes.Frame("TALB", Mp3Bytes.Text("The Album")),
                    Mp3Bytes.Frame("TYER", Mp3Bytes.Text("1999")),
                    Mp3Bytes.Frame("TCON", Mp3Bytes.Text("(17)")),
                    Mp3Bytes.Frame("TRCK", Mp3Bytes.Text("3/12")),
                    Mp3Bytes.Frame("COMM", Mp3Bytes.UnicodeComment("", "Grüße")),
                    new byte[64]);
                // The ID3v1 tag at the end holds different values, so every assert below proves
                // that the ID3v2 value wins.
                string path = folder.Write("a.mp3", tag, Mp3Bytes.MpegFrames(100), Mp3Bytes.Id3v1("v1", "v1", "v1", "1980", "v1", 1, 0));

                UltraID3 id3 = new UltraID3();
                id3.Read(path);

                Assert.Equal("The Title", id3.Title);
                Assert.Equal("The Artist", id3.Artist);
                Assert.Equal("The Album", id3.Album);
                Assert.Equal((short)1999, id3.Year);
                Assert.Equal("Rock", id3.Genre);
                Assert.Equal((short)3, id3.TrackNum);
                Assert.Equal((short)12, id3.TrackCount);
                Assert.Equal("Grüße", id3.Comments);
                // 100 frames of 417 bytes at 128 kbit/s, the tags left out.
                Assert.Equal(2606, id3.Duration.TotalMilliseconds);
                // Size is the whole file length, tags included.
                Assert.Equal(new FileInfo(path).Length, id3.Size);
                Assert.Equal(path, id3.FileName);
            }
        }

        [Fact]
        public void ID3v2_values_win_and_the_ID3v1_tag_fills_in_the_others()
        {
            using (TempFolder folder = new TempFolder())
            {
                byte[] tag = Mp3Bytes.Tag23(
                    Mp3Bytes.Frame("TIT2", Mp3Bytes.Text("v2 Title")),
                    Mp3Bytes.Frame("TPE1", Mp3Bytes.Text("")),
                    Mp3Bytes.Frame("TCON", Mp3Bytes.Text("Chiptune")));
                // The v2 tag lacks album, year, comment and track, and has an empty artist, so the
                // ID3v1 tag must supply all of these.
                string path = folder.Write("a.mp3", tag, Mp3Bytes.MpegFrames(3), Mp3Bytes.Id3v1("v1 Title", "v1 Artist", "v1 Album", "1987", "v1 Comments", 5, 8));

                UltraID3 id3 = new UltraID3();
                id3.Read(path);

                Assert.Equal("v2 Title", id3.Title);
                // The free-text v2 genre beats the v1 genre byte 8.
                Assert.Equal("Chiptune", id3.Genre);
                Assert.Equal("v1 Artist", id3.Artist);
                Assert.Equal("v1 Album", id3.Album);
                Assert.Equal("v1 Comments", id3.Comments);
                Assert.Equal((short)1987, id3.Year);
                Assert.Equal((short)5, id3.TrackNum);
                // ID3v1 stores no track count, so it stays null.
                Assert.Null(id3.TrackCount);
            }
        }

        [Fact]
        public void A_Xing_header_gives_the_play_time_of_a_VBR_file()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Only three frames actually follow, so the duration must come from the Xing frame
                // count and not from the file size.
                string path = folder.Write("a.mp3", Mp3Bytes.XingFrame(1000), Mp3Bytes.MpegFrames(2));

                UltraID3 id3 = new UltraID3();
                id3.Read(path);

                // 1000 frames of 1152 samples at 44100 Hz.
                Assert.Equal(1000 * 1152 / 44100.0, id3.Duration.TotalSeconds, 3);
            }
        }

        [Fact]
        public void A_file_that_is_no_MP3_reads_as_empty_values_and_a_second_read_starts_afresh()
        {
            using (TempFolder folder = new TempFolder())
            {
                string mp3 = folder.Write("a.mp3", Mp3Bytes.Tag23(Mp3Bytes.Frame("TIT2", Mp3Bytes.Text("Title"))), Mp3Bytes.MpegFrames(3));
                // The text is 36 ASCII bytes, which is the Size asserted below.
                string text = folder.Write("b.mp3", Encoding.ASCII.GetBytes("Just some text, no tag and no audio."));

                UltraID3 id3 = new UltraID3();
                id3.Read(mp3);
                // The same instance reads the non-MP3 file next, so none of "Title" from the first
                // read may remain.
                id3.Read(text);

                Assert.Equal("", id3.Title);
                Assert.Equal("", id3.Artist);
                Assert.Equal("", id3.Album);
                Assert.Equal("", id3.Comments);
                Assert.Equal("", id3.Genre);
                Assert.Null(id3.Year);
                Assert.Null(id3.TrackNum);
                Assert.Equal(TimeSpan.Zero, id3.Duration);
                Assert.Equal(36, id3.Size);
            }
        }

        [Fact]
        public void An_empty_file_throws_ID3ZeroLengthFileException()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Write with no parts joins nothing, leaving a file of zero bytes.
                string path = folder.Write("a.mp3");

                Assert.Throws<ID3ZeroLengthFileException>(() => new UltraID3().Read(path));
            }
        }
    }
}
