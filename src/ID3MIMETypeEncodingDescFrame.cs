/*
 * Abstract base that stores a MIME type, a text encoding and a description for frames that carry
 * them, through plain get/set properties; it does no parsing or serialising of its own. Subclasses
 * such as the general encapsulated object frame fill these fields while parsing and read them back
 * when writing.
 */
using System;
using System.Xml.Serialization;

namespace HundredMilesSoftware.UltraID3Lib
{
    public abstract class ID3MIMETypeEncodingDescFrame : ID3Frame
    {
        private string m_mimeType;
        private TextEncodingTypes m_textEncodingType;
        private string m_description;

        /// <summary>
        /// Both strings start empty rather than null, so subclasses and ToString see empty text
        /// until values are set. The constructor is internal, so only this assembly can derive from
        /// the class.
        /// </summary>
        internal ID3MIMETypeEncodingDescFrame()
        {
            m_mimeType = string.Empty;
            m_description = string.Empty;
        }

        public string MIMEType
        {
            get { return this.m_mimeType; }
            set { this.m_mimeType = value; }
        }

        public TextEncodingTypes TextEncodingType
        {
            get { return this.m_textEncodingType; }
            set { this.m_textEncodingType = value; }
        }

        public string Description
        {
            get { return this.m_description; }
            set { this.m_description = value; }
        }

        public override string ToString()
        {
            return String.Format("Description: '{0}'; MIME Type: '{1}'; Text Encoding: '{2}'",
                                 this.m_description, this.m_mimeType, this.m_textEncodingType.ToString());
        }
    }
}
