using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Renamerator
{
    /// <summary>
    /// Reads EXIF properties of JPEG files by the token names of exifProperties.xml.
    /// </summary>
    public static class Exif
    {
        // The token list, read once rather than for every file.
        private static readonly XmlDocument s_properties = LoadProperties();

        private static XmlDocument LoadProperties()
        {
            XmlDocument properties = new XmlDocument();
            properties.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Renamerator.exifProperties.xml"));
            return properties;
        }

        /// <summary>
        /// The value of the property that field names (a lower-case element name of
        /// exifProperties.xml): text without its trailing zero, numbers as numbers, and a fraction
        /// as its value. "" when the file or the list has no such property.
        /// </summary>
        public static string GetEXIFValue(string fileName, string field)
        {
            XmlElement property = s_properties.DocumentElement[field];
            if (property == null)
                return "";
            int tag = Convert.ToInt32(property.GetAttribute("tag"));

            // Image.FromFile does not map backslash paths under Mono, so it gets the full path,
            // which does. An image read from a stream there has no EXIF properties.
            using (Image image = Image.FromFile(Path.GetFullPath(fileName)))
            {
                if (Array.IndexOf(image.PropertyIdList, tag) < 0)
                    return "";
                return FormatValue(image.GetPropertyItem(tag));
            }
        }

        /// <summary>
        /// Formats the first value by its EXIF type: 2 text, 3 short, 4 long, 5 rational, 9 signed
        /// long, 10 signed rational; other types as their bytes' text.
        /// </summary>
        private static string FormatValue(PropertyItem item)
        {
            byte[] value = item.Value;
            switch (item.Type)
            {
                case 3:
                    return BitConverter.ToUInt16(value, 0).ToString();
                case 4:
                    return BitConverter.ToUInt32(value, 0).ToString();
                case 5:
                    return ((double)BitConverter.ToUInt32(value, 0) / BitConverter.ToUInt32(value, 4)).ToString();
                case 9:
                    return BitConverter.ToInt32(value, 0).ToString();
                case 10:
                    return ((double)BitConverter.ToInt32(value, 0) / BitConverter.ToInt32(value, 4)).ToString();
                default:
                    return System.Text.Encoding.ASCII.GetString(value).TrimEnd('\0');
            }
        }
    }
}
