/*
 * Turns the TCON frame text into a display genre string plus cover and remix flags, and turns them
 * back into text when the frame is written. When a frame is parsed, the text is split on zero
 * characters and each part goes through CreateGenres. CreateGenres maps numeric genre codes to
 * names through GenreInfoCollection, keeps plain names, picks names out of parenthesised forms,
 * and sets the flags for the CR and RX markers; AddGenreName joins all the names. Genre, IsCover
 * and IsRemix hold the state, and Text is rebuilt from them only inside GetFrameBytes.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Microsoft.VisualBasic.CompilerServices;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3GenreFrame : ID3TextEncodingFrame
    {
        private const string FrameIDStr = "TCON";
        /// <summary>
        /// Marks a cover when it appears as a whole value of its own.
        /// </summary>
        private const string k_coverString = "CR";
        /// <summary>
        /// Marks a remix when it appears as a whole value of its own.
        /// </summary>
        private const string k_remixString = "RX";

        private string m_genre;
        private bool m_isCover;
        private bool m_isRemix;
        /// <summary>
        /// The parenthesis characters that are trimmed from numeric codes or split around; every
        /// constructor fills this array.
        /// </summary>
        private char[] m_genreNumberSeperators;

        internal ID3GenreFrame(byte[] frameBytes)
            : base(frameBytes)
        {
            // Must be assigned before CreateGenres runs, because CreateGenres trims and splits
            // with these characters.
            this.m_genreNumberSeperators = new char[2] { '(', ')' };

            if (!string.IsNullOrEmpty(this.Text))
            {
                // Zero characters separate the values: "Rock\0CR\0" gives "Rock", "CR" and an
                // empty last part, which is skipped.
                string[] genreParts = this.Text.Split('\0');
                this.CreateGenres(genreParts);
            }

        }

        public ID3GenreFrame(TextEncodingTypes textEncodingType)
          : base(textEncodingType)
        {
            this.m_genreNumberSeperators = new char[2] { '(', ')' };
        }

        public ID3GenreFrame(string genre)
          : base(TextEncodingTypes.ISO88591)
        {
            this.m_genreNumberSeperators = new char[2] { '(', ')' };
            // Only the genre field is set; Text stays unset until GetFrameBytes rebuilds it.
            this.m_genre = genre;
        }

        public override string FrameID
        {
            get
            {
                return ID3GenreFrame.FrameIDStr;
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.Genre;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Genre";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Genre or 'content type' of this track";
            }
        }

        public bool IsCover
        {
            get
            {
                return this.m_isCover;
            }
            set
            {
                this.m_isCover = value;
            }
        }

        public bool IsRemix
        {
            get
            {
                return this.m_isRemix;
            }
            set
            {
                this.m_isRemix = value;
            }
        }

        public string Genre
        {
            get
            {
                return this.m_genre;
            }
            set
            {
                this.m_genre = value;
            }
        }

        /// <summary>
        /// Each value is handled on its own and names build up in m_genre in input order; the cover
        /// and remix markers match only as whole, case-exact values.
        /// </summary>
        private void CreateGenres(string[] genreValues)
        {

            foreach (string genreValue in genreValues)
            {
                string strGenreNumAsString = genreValue;
                if (genreValue != string.Empty)
                {
                    if (genreValue != ID3GenreFrame.k_coverString)
                    {
                        if (genreValue != ID3GenreFrame.k_remixString)
                        {
                            if (Versioned.IsNumeric(strGenreNumAsString))
                            {
                                // Surrounding parentheses are removed before the code is parsed.
                                strGenreNumAsString = strGenreNumAsString.Trim(m_genreNumberSeperators);
                                try
                                {
                                    // Genre numbers must be whole and fit in a byte; "300" or
                                    // "17.5" is recorded rather than thrown.
                                    byte genreNum = byte.Parse(strGenreNumAsString);

                                    if (GenreInfoCollection.IsValidGenre(genreNum))
                                    {
                                        this.AddGenreName(GenreInfoCollection.GetGenreName(genreNum));
                                    }
                                    else
                                    {
                                        // A code that fits in a byte but that GenreInfoCollection
                                        // does not know is recorded, and no name is added.
                                        this.Exceptions.Add(new ID3InvalidGenreException(this, genreNum));
                                    }
                                }
                                catch (OverflowException)
                                {
                                    this.Exceptions.Add(new ID3InvalidGenreException(this, strGenreNumAsString));
                                }
                                catch (FormatException)
                                {
                                    this.Exceptions.Add(new ID3InvalidGenreException(this, strGenreNumAsString));
                                }
                            }
                            else if (!genreValue.StartsWith("("))
                            {
                                // Plain text such as "Rock" is taken as the genre name itself.
                                this.AddGenreName(genreValue);
                            }
                            else
                            {
                                // Parenthesised forms are split on both brackets with empty pieces
                                // dropped. For example, "(17)Rock" yields "17" and "Rock"; the
                                // numeric "17" is ignored and only "Rock" is added.
                                string[] numberParts = genreValue.Split(this.m_genreNumberSeperators, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string numPart in numberParts)
                                {
                                    if (!Versioned.IsNumeric(numPart))
                                    {
                                        this.AddGenreName(numPart);
                                    }
                                }
                            }
                        }
                        else
                            this.m_isRemix = true;
                    }
                    else
                        this.m_isCover = true;
                }
            }
        }

        private void AddGenreName(string genreName)
        {
            // A null genre counts as empty, so the first name is assigned.
            if (string.IsNullOrEmpty(this.m_genre))
            {
                this.m_genre = genreName;
            }
            else
            {
                // Later names are appended with a comma and a space, so "Rock" followed by "Pop"
                // gives "Rock, Pop".
                this.m_genre = string.Format("{0}, {1}", this.m_genre, genreName);
            }
        }

        internal override byte[] GetFrameBytes()
        {
            // Text must be rebuilt first, because changes to Genre, IsCover and IsRemix never
            // touch Text; the base class then serialises the fresh text.
            this.BuildFrameText();
            return base.GetFrameBytes();
        }

        public override string ToString()
        {
            return String.Format("Genre: '{0}'; Remix: {1}; Cover: {2}; Text Encoding: {3}",
                                this.m_genre, this.m_isRemix, this.m_isCover,
                                this.TextEncodingType);
        }

        public override bool IsSet
        {
            get
            {
                // Either flag alone counts as set, even when there is no genre name.
                if (!string.IsNullOrEmpty(this.m_genre) || this.m_isCover || this.m_isRemix)
                    return true;
                return false;
            }
        }

        private void BuildFrameText()
        {
            // A null genre concatenates as empty and gives just "\0". For example, genre "Rock"
            // with both flags set builds "Rock\0CR\0RX\0", which CreateGenres maps back to the
            // same genre and flags.
            string textStr = this.m_genre + "\0";
            if (this.m_isCover)
            {
                textStr = textStr + ID3GenreFrame.k_coverString + "\0";
            }
            if (this.m_isRemix)
            {
                textStr = textStr + ID3GenreFrame.k_remixString + "\0";
            }
            Text = textStr;
        }
    }
}
