/*
 * Holds the IPLS frame as a collection of pairs, each an involvement type and a person name, with
 * one text encoding for all the strings. The parsing constructor reads the first byte as the
 * encoding, then walks the terminated strings in pairs, type first and name second, adds each pair
 * to the collection, and records missing parts as exceptions. GetFrameBytes writes the same layout
 * back for every person whose IsSet is true. Every constructor creates the collection with this
 * frame as its owner.
 */
using System;
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class ID3InvolvedPeopleListFrame : ID3Frame
    {
        private const string FrameIDStr = "IPLS";
        /// <summary>
        /// Set from the first byte when parsing; the public constructors leave it at the enum's
        /// default value.
        /// </summary>
        private TextEncodingTypes m_textEncodingType;
        private InvolvedPersonCollection m_involvedPeople;

        public ID3InvolvedPeopleListFrame()
        {
            this.m_involvedPeople = new InvolvedPersonCollection(this);
        }

        public ID3InvolvedPeopleListFrame(string personName, string involvementType)
        {
            this.m_involvedPeople = new InvolvedPersonCollection(this);
            // The pair is passed name first here, while the byte layout stores the involvement
            // type first.
            this.m_involvedPeople.Add(personName, involvementType);
        }

        public override string FrameID
        {
            get { return ID3InvolvedPeopleListFrame.FrameIDStr; }
        }

        internal ID3InvolvedPeopleListFrame(byte[] frameBytes)
        {
            this.m_involvedPeople = new InvolvedPersonCollection(this);

            TextEncodingTypes encodingType = (TextEncodingTypes)frameBytes[0];
            this.m_textEncodingType = encodingType;

            try
            {
                // Index 0 holds the encoding byte, so the strings start at index 1.
                int startPos = 1;
                int nullCharSize = ID3Helper.TerminatorLength(encodingType);
                int endPos;
                do
                {
                    // The loop ends once no further terminator is found after startPos, so
                    // trailing bytes without a terminator are never read as a pair.
                    endPos = ID3Helper.FindTerminator(frameBytes, startPos, encodingType);
                    if (endPos > -1)
                    {
                        string involvementType = ID3Helper.DecodeString(this, frameBytes, startPos, endPos - startPos, encodingType);
                        startPos = endPos + nullCharSize;
                        // The person name gets its own terminator search, and startPos then moves
                        // past that terminator to the next pair. With a one-byte terminator,
                        // "Mix\0Bob\0" gives type "Mix" and name "Bob", and the next search starts
                        // after Bob's zero byte.
                        int prevEndPos = ID3Helper.FindTerminator(frameBytes, startPos, encodingType);
                        string personName = ID3Helper.DecodeString(this, frameBytes, startPos, prevEndPos - startPos, encodingType);
                        startPos = prevEndPos + nullCharSize;

                        // Missing parts are recorded but the pair is still added, so the
                        // collection can hold entries with an empty name or type.
                        if (string.IsNullOrEmpty(personName))
                        {
                            this.Exceptions.Add(new ID3v2InvolvedPersonNameMissingException(this));
                        }

                        if (string.IsNullOrEmpty(involvementType))
                        {
                            this.Exceptions.Add(new ID3v2InvolvedPersonInvolvementTypeMissingException(this));
                        }

                        this.m_involvedPeople.Add(personName, involvementType);
                    }
                }
                while (endPos > -1);

            }
            catch (IndexOutOfRangeException)
            {
                // An out-of-range read ends parsing; pairs added before it stay in the collection.
                this.Exceptions.Add(new ID3v2InvalidFrameDataException(this));
            }
            catch (ID3TagException ex)
            {
                Exceptions.Add(ex);
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return FrameTypes.InvolvedPeopleList;
            }
        }

        public override string FrameName
        {
            get
            {
                return "Involved People";
            }
        }

        public override string FrameDescription
        {
            get
            {
                return "Involved people list";
            }
        }

        public InvolvedPersonCollection InvolvedPersonList
        {
            get
            {
                return this.m_involvedPeople;
            }
            set
            {
                this.m_involvedPeople = value;
            }
        }

        public override bool IsSet
        {
            get
            {
                // True as soon as any person reports IsSet; an empty collection gives false.
                int i = 0;

                foreach (InvolvedPerson person in this.InvolvedPersonList)
                {
                    if (person.IsSet)
                        i++;
                }

                return i > 0;
            }

        }

        internal override byte[] GetFrameBytes()
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms);

            bw.Write((byte)this.m_textEncodingType);

            foreach (InvolvedPerson person in this.m_involvedPeople)
            {
                // Unset people are skipped, so the output can be nothing but the encoding byte.
                if (person.IsSet)
                {
                    // Type comes before name, each with its terminator, matching the order the
                    // parsing constructor reads.
                    byte[] involvementTypeBytes = ID3Helper.EncodeTerminatedString(this, person.InvolvementType, this.m_textEncodingType);
                    byte[] personNameBytes = ID3Helper.EncodeTerminatedString(this, person.PersonName, this.m_textEncodingType);

                    bw.Write(involvementTypeBytes);
                    bw.Write(personNameBytes);
                }
            }

            return ms.ToArray();
        }

        public override string ToString()
        {
            string strResult = string.Empty;

            foreach (InvolvedPerson person in this.m_involvedPeople)
            {
                // Entries are joined with "; ", so two people give "A; B".
                if (!string.IsNullOrEmpty(strResult))
                {
                    strResult = strResult + "; ";
                }

                strResult = strResult + person.ToString();
            }

            return strResult;
        }

        public TextEncodingTypes TextEncodingType
        {
            get
            {
                return this.m_textEncodingType;
            }
            set
            {
                this.m_textEncodingType = value;
            }
        }
    }
}
