/*
 * Checks the ID3v2 tag reader and its frame classes on tags built in memory, each followed by one
 * audio frame. Each test parses the bytes and then looks frames up by type with GetFrame. It
 * asserts their values, the exceptions each frame or the tag records, and the bytes frames write
 * back. ReadTag also checks that parsing stops at the tag's end, where UltraID3.Read takes the
 * audio to start.
 */
using System.IO;
using System.Linq;
using System.Text;
using HundredMilesSoftware.UltraID3Lib;
using Xunit;

namespace Renamerator.Tests
{
    public class ID3v2TagTests
    {
        static ID3v2Tag ReadTag(byte[] tag)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(Mp3Bytes.Join(tag, Mp3Bytes.MpegFrames(1)))))
            {
                ID3v2Tag v2Tag = new ID3v2Tag(reader);
                // The reader is left where the audio starts.
                Assert.Equal(tag.Length, reader.BaseStream.Position);
                return v2Tag;
            }
        }

        [Fact]
        public void Version_2_4_frame_sizes_are_sync_safe()
        {
            // 200 characters make the frame size larger than 127. At that size a sync-safe size,
            // with 7 bits per byte, differs from a plain one, so misreading it would break both
            // the title and the next frame.
            string title = new string('t', 200);
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag(4, 0, Mp3Bytes.Frame24("TIT2", Mp3Bytes.Text(title)), Mp3Bytes.Frame24("TPE1", Mp3Bytes.Text("Artist"))));

            Assert.Equal(title, tag.GetFrame<ID3TitleFrame>().Title);
            Assert.Equal("Artist", tag.GetFrame<ID3ArtistFrame>().Artist);
        }

        [Fact]
        public void Other_versions_are_skipped_whole()
        {
            // This is a version 2.2 tag with a three-letter frame ID. None of its frames is
            // parsed, yet the stream is still left after the tag.
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag(2, 0, Encoding.ASCII.GetBytes("TT2"), new byte[] { 0, 0, 6, 0 }, Encoding.ASCII.GetBytes("Title")));

            Assert.Null(tag.GetFrame<ID3TitleFrame>());
        }

        [Fact]
        public void Text_decoding_problems_stay_in_each_frame()
        {
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag23(
                Mp3Bytes.Frame("TIT2", Mp3Bytes.Join(new byte[] { 1 }, Encoding.Unicode.GetBytes("No mark"))),
                Mp3Bytes.Frame("TPE1", Mp3Bytes.Join(new byte[] { 7 }, Encoding.ASCII.GetBytes("Artist"))),
                Mp3Bytes.Frame("TALB", Mp3Bytes.Join(new byte[] { 1 }, new byte[] { 0xFE, 0xFF }, Encoding.BigEndianUnicode.GetBytes("Album"), new byte[] { 0, 0 })),
                Mp3Bytes.Frame("TYER", Mp3Bytes.Text("99999")),
                Mp3Bytes.Frame("TDAT", Mp3Bytes.Text("3212"))));

            ID3TitleFrame title = tag.GetFrame<ID3TitleFrame>();
            // Encoding 1 text with no FE FF or FF FE byte order mark decodes to empty text. The
            // problem is kept in the frame, not in the tag.
            Assert.Equal("", title.Title);
            Assert.IsType<ID3v2InvalidUnicodeByteOrderException>(Assert.Single(title.Exceptions));

            // An unknown encoding byte is read as ISO-8859-1.
            ID3ArtistFrame artist = tag.GetFrame<ID3ArtistFrame>();
            Assert.Equal("Artist", artist.Artist);
            Assert.IsType<ID3v2InvalidTextEncodingException>(Assert.Single(artist.Exceptions));

            ID3AlbumFrame album = tag.GetFrame<ID3AlbumFrame>();
            // The FE FF mark selects big-endian UTF-16, and the two trailing zero bytes end the
            // string.
            Assert.Equal("Album", album.Album);
            Assert.Empty(album.Exceptions);

            ID3YearFrame year = tag.GetFrame<ID3YearFrame>();
            // Five digits give no year, and the frame keeps the format exception.
            Assert.Null(year.Year);
            Assert.IsType<ID3YearFormatException>(Assert.Single(year.Exceptions));

            // Day 32 is out of range; the month is still read.
            ID3RecordingDayMonthFrame dayMonth = tag.GetFrame<ID3RecordingDayMonthFrame>();
            Assert.Null(dayMonth.Day);
            Assert.Equal((byte)12, dayMonth.Month);
            Assert.IsType<ID3v2DayNumFormatException>(Assert.Single(dayMonth.Exceptions));
        }

        [Fact]
        public void Frames_read_from_a_tag_write_back_what_they_hold()
        {
            byte[] noMark = Encoding.Unicode.GetBytes("No mark");
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag23(
                Mp3Bytes.Frame("USER", Mp3Bytes.Join(new byte[] { 1 }, Encoding.ASCII.GetBytes("eng"), noMark)),
                Mp3Bytes.Frame("COMM", Mp3Bytes.Join(new byte[] { 1 }, Encoding.ASCII.GetBytes("eng"), noMark)),
                Mp3Bytes.Frame("MCDI", Mp3Bytes.Join(new byte[28], new byte[] { 0, 0, 0, 9, 0, 0, 0, 0 })),
                Mp3Bytes.Frame("RVRB", new byte[12]),
                Mp3Bytes.Frame("TBPM", Mp3Bytes.Text("120"))));

            // Text that does not decode leaves the language and an empty text to write.
            ID3TermsOfUseFrame terms = tag.GetFrame<ID3TermsOfUseFrame>();
            Assert.Equal("eng", terms.Language);
            // The terms frame writes encoding 1, the language, and an FF FE mark with no text
            // after it.
            Assert.Equal(new byte[] { 1, (byte)'e', (byte)'n', (byte)'g', 0xFF, 0xFE }, terms.GetFrameBytes());
            // The comments frame writes an empty description (a mark and a two-byte terminator),
            // then an empty text with its own mark.
            Assert.Equal(new byte[] { 1, (byte)'e', (byte)'n', (byte)'g', 0xFF, 0xFE, 0, 0, 0xFF, 0xFE }, tag.GetFrame<ID3CommentsFrame>().GetFrameBytes());

            // 36 bytes are a header, three tracks and the lead-out; formatting calls the frame's own ToString.
            ID3CompactDiscIdentifierFrame compactDisc = tag.GetFrame<ID3CompactDiscIdentifierFrame>();
            // The last 8 bytes are the lead-out. The 36 bytes minus a 4-byte header and the
            // lead-out leave three 8-byte track entries.
            Assert.Equal(new byte[] { 0, 0, 0, 9, 0, 0, 0, 0 }, compactDisc.LeadOutBytes);
            Assert.Equal("Header Byte Count: 4; Track Frame Addresses Count: 3; Lead Out Byte Count: 8", string.Format("{0}", compactDisc));

            // Twelve zero bytes make a reverb frame that parses; the two-byte one in a later test
            // does not.
            Assert.Equal(FrameTypes.Reverb, tag.GetFrame<ID3ReverbFrame>().FrameType);

            ID3BeatsPerMinuteFrame beats = tag.GetFrame<ID3BeatsPerMinuteFrame>();
            // A cleared tempo writes only the encoding byte 0 and no digits.
            beats.BeatsPerMinute = null;
            Assert.Equal(new byte[] { 0 }, beats.GetFrameBytes());
        }

        [Fact]
        public void Frames_made_by_a_caller_read_back_from_their_bytes()
        {
            // Each frame below is written with GetFrameBytes and parsed back through the
            // byte-array constructor. The constructor must record no exceptions and return the
            // same values.
            ID3RelativeVolumeAdjustmentFrame volume = new ID3RelativeVolumeAdjustmentFrame { RightChannelRelativeVolumeChange = 300, LeftChannelPeakVolume = 5 };
            volume = new ID3RelativeVolumeAdjustmentFrame(volume.GetFrameBytes());
            Assert.Empty(volume.Exceptions);
            Assert.Equal(300, volume.RightChannelRelativeVolumeChange);
            Assert.Equal(5, volume.LeftChannelPeakVolume);

            ID3GeneralEncapsulatedObjectFrame generalObject = new ID3GeneralEncapsulatedObjectFrame("text/plain", "a.txt", "Notes", new byte[] { 1, 2, 3 });
            // Switching to Unicode after construction changes how the three strings are written.
            // The parse must still find the end of each string.
            generalObject.TextEncodingType = TextEncodingTypes.Unicode;
            generalObject = new ID3GeneralEncapsulatedObjectFrame(generalObject.GetFrameBytes());
            Assert.Empty(generalObject.Exceptions);
            Assert.Equal("text/plain", generalObject.MIMEType);
            Assert.Equal("a.txt", generalObject.FileName);
            Assert.Equal("Notes", generalObject.Description);
            Assert.Equal(new byte[] { 1, 2, 3 }, generalObject.EncapsulatedObject);

            // An owner identifier alone does not make a private frame set.
            Assert.False(new ID3PrivateFrame { OwnerIdentifier = "owner" }.IsSet);
            // A new CD identifier frame with no data formats as its caption and nothing after it.
            Assert.Equal("Windows Media Player Code: ", new ID3CompactDiscIdentifierFrame().ToString());
        }

        [Fact]
        public void Unknown_compressed_and_broken_frames_do_not_stop_the_read()
        {
            // Unknown, compressed (flag 0x80) and too-short frames sit before good ones. Sixteen
            // zero bytes follow the last frame.
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag23(
                Mp3Bytes.Frame("XXXX", Encoding.ASCII.GetBytes("unknown")),
                Mp3Bytes.Frame("TIT2", new byte[] { 0x78, 0x9C, 1, 2 }, 0x80),
                Mp3Bytes.Frame("RVRB", new byte[] { 1, 2 }),
                Mp3Bytes.Frame("TRCK", Mp3Bytes.Text("12/3")),
                Mp3Bytes.Frame("TPE1", Mp3Bytes.Text("Artist")),
                new byte[16]));

            // The compression flag keeps TIT2 as an undecoded compressed frame. That frame still
            // reports its ID and type, so no title frame exists.
            ID3EncryptedCompressedFrame compressed = tag.GetFrame<ID3EncryptedCompressedFrame>();
            Assert.Equal("TIT2", compressed.FrameID);
            Assert.Equal(FrameTypes.Title, compressed.FrameType);
            Assert.True(compressed.FrameFlags.Compression);
            Assert.Null(tag.GetFrame<ID3TitleFrame>());
            // The two-byte reverb frame is dropped, and the frames after it are still read.
            Assert.Null(tag.GetFrame<ID3ReverbFrame>());

            // A track number above the count keeps the number and records the count.
            ID3TrackNumFrame track = tag.GetFrame<ID3TrackNumFrame>();
            Assert.Equal((short)12, track.TrackNum);
            Assert.Null(track.TrackCount);
            Assert.IsType<ID3v2TrackNumTrackCountRelationException>(Assert.Single(track.Exceptions));

            Assert.Equal("Artist", tag.GetFrame<ID3ArtistFrame>().Artist);
        }

        [Fact]
        public void A_corrupt_extended_header_is_recorded_and_no_frame_is_read()
        {
            byte[] extendedHeader = { 0, 0, 0, 99, 0, 0, 0, 0, 0, 0 };
            // Flag 0x40 in the tag header marks an extended header. Its first four bytes give its
            // size, here 99.
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag(3, 0x40, extendedHeader, Mp3Bytes.Frame("TIT2", Mp3Bytes.Text("Title"))));

            Assert.IsType<ID3v2ExtendedHeaderException>(Assert.Single(tag.Exceptions));
            // With the extended header judged corrupt, the exception goes to the tag and the title
            // frame after it is not read.
            Assert.Null(tag.GetFrame<ID3TitleFrame>());
        }

        [Fact]
        public void A_sound_extended_header_is_passed_over()
        {
            byte[] extendedHeader = { 0, 0, 0, 6, 0, 0, 0, 0, 0, 0 };
            // A size of 6 matches the six bytes after the size field, so the reader passes over
            // them to the title frame.
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag(3, 0x40, extendedHeader, Mp3Bytes.Frame("TIT2", Mp3Bytes.Text("Title"))));

            Assert.Empty(tag.Exceptions);
            Assert.Equal("Title", tag.GetFrame<ID3TitleFrame>().Title);
        }

        [Fact]
        public void Terminated_strings_and_numbers_decode_in_the_list_and_counter_frames()
        {
            // IPLS text alternates involvement and person, each ending in a zero byte, after
            // encoding byte 0.
            byte[] latin1People = Encoding.ASCII.GetBytes("Producer\0Some One\0Mixer\0Other\0");
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag23(
                Mp3Bytes.Frame("PCNT", new byte[] { 0, 0, 1, 44 }),
                Mp3Bytes.Frame("POPM", Mp3Bytes.Join(Encoding.ASCII.GetBytes("a@b.c\0"), new byte[] { 200, 0, 0, 0, 5 })),
                Mp3Bytes.Frame("IPLS", Mp3Bytes.Join(new byte[] { 0 }, latin1People)),
                Mp3Bytes.Frame("SYLT", Mp3Bytes.Join(new byte[] { 1 }, Encoding.ASCII.GetBytes("eng"), new byte[] { 2, 1 },
                    Mp3Bytes.Utf16("d"), new byte[] { 0, 0 },
                    Mp3Bytes.Utf16("Hi"), new byte[] { 0, 0, 0, 0, 3, 232 },
                    Mp3Bytes.Utf16("Yo"), new byte[] { 0, 0, 0, 0, 7, 208 }))));

            // The bytes 0, 0, 1, 44 read big-endian as 256 + 44 = 300. In POPM, the address ends
            // at its zero byte, 200 is the rating, and the four bytes 0, 0, 0, 5 give the counter
            // 5.
            Assert.Equal(300, tag.GetFrame<ID3PlayCounterFrame>().Counter);
            ID3PopularimeterFrame popularimeter = tag.GetFrame<ID3PopularimeterFrame>();
            Assert.Equal("a@b.c", popularimeter.EMailAddress);
            Assert.Equal((byte)200, popularimeter.Rating);
            Assert.Equal(5, popularimeter.Counter);
            // Pairs are joined with "; ", each shown as involvement then person.
            Assert.Equal("Producer: Some One; Mixer: Other", tag.GetFrame<ID3InvolvedPeopleListFrame>().ToString());

            ID3SynchronizedLyricsFrame lyrics = tag.GetFrame<ID3SynchronizedLyricsFrame>();
            Assert.Empty(lyrics.Exceptions);
            Assert.Equal("eng", lyrics.Language);
            Assert.Equal("d", lyrics.Description);
            Assert.Equal(2, lyrics.SynchronizedLyrics.Count);
            Assert.Equal("Yo", lyrics.SynchronizedLyrics[1].Lyric);
            // Each lyric is followed by a two-byte terminator and a four-byte big-endian time.
            // 0x03E8 is 1000 for Hi, and 0x07D0 is 2000 for Yo.
            Assert.Equal(2000, lyrics.SynchronizedLyrics[1].Position);

            // Lines are found by their text.
            int changed = -2;
            // A value of -2 would show that no event was raised.
            lyrics.SynchronizedLyrics.ListChanged += (sender, e) => changed = e.NewIndex;
            // NotifyUpdate raises ListChanged with the index of the line whose text matches, here
            // 1 for Yo.
            lyrics.SynchronizedLyrics.NotifyUpdate("Yo");
            Assert.Equal(1, changed);
            // Remove also finds the line by its text, leaving only Yo.
            lyrics.SynchronizedLyrics.Remove("Hi");
            Assert.Equal("Yo", Assert.Single(lyrics.SynchronizedLyrics.Cast<SynchronizedLyric>()).Lyric);
        }

        [Theory]
        [InlineData("(17)", "Rock")]
        [InlineData("(17)Hard", "Hard")]
        [InlineData("Rock\0Pop", "Rock, Pop")]
        [InlineData("17.5", null)]
        public void Genre_numbers_are_looked_up_and_names_are_kept(string text, string genre)
        {
            // A number in brackets is looked up, and text after it takes its place. Zero-separated
            // names are joined with a comma, and a bare 17.5 gives no genre.
            ID3v2Tag tag = ReadTag(Mp3Bytes.Tag23(Mp3Bytes.Frame("TCON", Mp3Bytes.Text(text))));

            Assert.Equal(genre, tag.GetFrame<ID3GenreFrame>().Genre);
        }
    }
}
