using System;
using System.Text;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// The byte, text and number conversions that the tags and frames share. ID3v2 numbers are
	/// big-endian; ISO-8859-1 text ends in one zero byte and Unicode text in two.
	/// </summary>
	internal static class ID3Helper
	{
		private static readonly Encoding s_latin1 = Encoding.GetEncoding(28591);

		/// <summary>ISO-8859-1: one byte for each character, both ways.</summary>
		internal static Encoding Latin1Encoding()
		{
			return s_latin1;
		}

		internal static byte NullByte()
		{
			return 0;
		}

		internal static char[] EmptyLanguage()
		{
			return new char[3];
		}

		/// <summary>
		/// Returns three lowercase letters as they are, and "" for a blank code (zero bytes or
		/// spaces); anything else throws.
		/// </summary>
		internal static string ValidateLanguage(ID3Frame frame, char[] language)
		{
			string code = new string(language);
			if (code.Trim('\0', ' ').Length == 0)
			{
				return string.Empty;
			}
			foreach (char c in code)
			{
				if (c < 'a' || c > 'z')
				{
					throw new ID3v2InvalidLanguageCodeFrameException(frame, code);
				}
			}
			return code;
		}

		/// <summary>Pads a language code with zero characters to the 3 the frame holds.</summary>
		internal static string PadLanguage(string language)
		{
			return language.PadRight(3, '\0');
		}

		internal static byte[] SubArray(byte[] bytes, int start)
		{
			return SubArray(bytes, start, bytes.Length - start);
		}

		internal static byte[] SubArray(byte[] bytes, int start, int count)
		{
			byte[] result = new byte[count];
			Array.Copy(bytes, start, result, 0, count);
			return result;
		}

		internal static int TerminatorLength(TextEncodingTypes textEncodingType)
		{
			return textEncodingType == TextEncodingTypes.Unicode ? 2 : 1;
		}

		/// <summary>The index of the terminator at or after start, or -1 when there is none.</summary>
		internal static int FindTerminator(byte[] bytes, int start, TextEncodingTypes textEncodingType)
		{
			if (textEncodingType == TextEncodingTypes.Unicode)
			{
				return FindUnicodeTerminator(bytes, start);
			}
			return Array.IndexOf<byte>(bytes, NullByte(), start);
		}

		/// <summary>The index of the first two zero bytes that start a character, or -1.</summary>
		internal static int FindUnicodeTerminator(byte[] bytes, int start)
		{
			for (int i = start; i + 1 < bytes.Length; i += 2)
			{
				if (bytes[i] == 0 && bytes[i + 1] == 0)
				{
					return i;
				}
			}
			return -1;
		}

		internal static string DecodeString(ID3Frame frame, byte[] bytes, int start, TextEncodingTypes textEncodingType)
		{
			return DecodeString(frame, bytes, start, bytes.Length - start, textEncodingType);
		}

		internal static string DecodeString(ID3Frame frame, byte[] bytes, int start, int count, TextEncodingTypes textEncodingType)
		{
			switch (textEncodingType)
			{
				case TextEncodingTypes.ISO88591:
					return s_latin1.GetString(bytes, start, count);
				case TextEncodingTypes.Unicode:
					return DecodeUnicodeString(frame, bytes, start, count);
				default:
					throw new ID3v2InvalidTextEncodingException(frame, textEncodingType);
			}
		}

		/// <summary>
		/// Decodes UTF-16 by its byte-order mark: FF FE little-endian, FE FF big-endian. No bytes
		/// give "".
		/// </summary>
		internal static string DecodeUnicodeString(ID3Frame frame, byte[] bytes, int start, int count)
		{
			if (count == 0)
			{
				return string.Empty;
			}
			if (count >= 2 && bytes[start] == 0xFF && bytes[start + 1] == 0xFE)
			{
				return Encoding.Unicode.GetString(bytes, start + 2, count - 2);
			}
			if (count >= 2 && bytes[start] == 0xFE && bytes[start + 1] == 0xFF)
			{
				return Encoding.BigEndianUnicode.GetString(bytes, start + 2, count - 2);
			}
			if (count >= 3 && bytes[start] == 0xEF && bytes[start + 1] == 0xBB && bytes[start + 2] == 0xBF)
			{
				throw new ID3v2UnsupportedUnicodeByteOrderException(frame);
			}
			throw new ID3v2InvalidUnicodeByteOrderException(frame);
		}

		/// <summary>Unicode text is written little-endian after the FF FE byte-order mark.</summary>
		internal static byte[] EncodeString(ID3Frame frame, string text, TextEncodingTypes textEncodingType)
		{
			switch (textEncodingType)
			{
				case TextEncodingTypes.ISO88591:
					return s_latin1.GetBytes(text);
				case TextEncodingTypes.Unicode:
					byte[] textBytes = Encoding.Unicode.GetBytes(text);
					byte[] result = new byte[textBytes.Length + 2];
					result[0] = 0xFF;
					result[1] = 0xFE;
					textBytes.CopyTo(result, 2);
					return result;
				default:
					throw new ID3v2InvalidTextEncodingException(frame, textEncodingType);
			}
		}

		internal static byte[] EncodeTerminatedString(ID3Frame frame, string text, TextEncodingTypes textEncodingType)
		{
			byte[] textBytes = EncodeString(frame, text, textEncodingType);
			byte[] result = new byte[textBytes.Length + TerminatorLength(textEncodingType)];
			textBytes.CopyTo(result, 0);
			return result;
		}

		/// <summary>
		/// Splits a terminated description from the text after it; trailing zero characters of the
		/// text are dropped.
		/// </summary>
		internal static DescriptionTextPair SplitDescriptionAndText(ID3Frame frame, byte[] bytes, TextEncodingTypes textEncodingType)
		{
			int end = FindTerminator(bytes, 0, textEncodingType);
			if (end < 0)
			{
				throw new ID3v2InvalidFrameDataException(frame);
			}
			string description = DecodeString(frame, bytes, 0, end, textEncodingType);
			string text = DecodeString(frame, bytes, end + TerminatorLength(textEncodingType), textEncodingType);
			return new DescriptionTextPair(description, text.TrimEnd('\0'));
		}

		/// <summary>A 4-byte big-endian number; any other length throws ArgumentException.</summary>
		internal static int BytesToInt(byte[] bytes)
		{
			if (bytes.Length != 4)
			{
				throw new ArgumentException("Four bytes are needed.", "bytes");
			}
			return (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
		}

		internal static byte[] IntToBytes(int value)
		{
			return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}

		/// <summary>A 2-byte big-endian number.</summary>
		internal static short BytesToShort(byte[] bytes)
		{
			return (short)((bytes[0] << 8) | bytes[1]);
		}

		internal static byte[] ShortToBytes(short value)
		{
			return new byte[] { (byte)(value >> 8), (byte)value };
		}

		/// <summary>Blank text is null; other text must be a number, or Parse throws.</summary>
		internal static short? ParseNullableShort(string text)
		{
			if (text.Trim().Length == 0)
			{
				return null;
			}
			return short.Parse(text);
		}

		internal static byte? ParseNullableByte(string text)
		{
			if (text.Trim().Length == 0)
			{
				return null;
			}
			return byte.Parse(text);
		}

		/// <summary>A year fits a 4-character year field: blank, or 0 to 9999.</summary>
		internal static bool CanConvertToID3v1Year(short? year)
		{
			return !year.HasValue || (year.Value >= 0 && year.Value <= 9999);
		}

		/// <summary>The value for String.Format, with "(not set)" in place of null.</summary>
		internal static object NullableToObject(object value)
		{
			return value ?? "(not set)";
		}
	}

	/// <summary>A frame's description and the text that follows it.</summary>
	internal class DescriptionTextPair
	{
		private string _description;
		private string _text;

		internal DescriptionTextPair(string description, string text)
		{
			_description = description;
			_text = text;
		}

		internal string GetDescription()
		{
			return _description;
		}

		internal string GetText()
		{
			return _text;
		}
	}
}
