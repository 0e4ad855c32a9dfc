/*
 * Forms the base for frames with an encoding byte, a three-character language and then text
 * running to the end of the frame. The parsing constructor checks the language, stores it and
 * decodes the text from byte 4. GetFrameBytes writes the encoding, the language characters and the
 * text in that order. Invalid input is added to Exceptions.
 */
using System;
using System.IO;
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public abstract class ID3TextEncodingLangFrame : ID3TextEncodingFrame
	{
		/// <summary>
		/// The default is "eng" in both constructors. A new frame starts with it, while a parsed
		/// frame uses the language read from its bytes.
		/// </summary>
		private char[] defaultLanguage;

		private char[] language;

		protected ID3TextEncodingLangFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
			this.defaultLanguage = new char[] { 'e', 'n', 'g' };
			// Both fields refer to the same array. The Language setter always replaces the array
			// and never changes its contents.
			this.language = this.defaultLanguage;
		}

		protected ID3TextEncodingLangFrame(byte[] frameBytes) : base(TextEncodingTypes.ISO88591)
		{
			this.defaultLanguage = new char[] { 'e', 'n', 'g' };
			TextEncodingTypes textEncodingType = (TextEncodingTypes)frameBytes[0];
			base.TextEncodingType = textEncodingType;
			// Bytes 1 to 3 hold the language as Latin-1 characters.
			char[] chars = ID3Helper.Latin1Encoding().GetChars(frameBytes, 1, 3);
			string language;
			try
			{
				language = ID3Helper.ValidateLanguage(this, chars);
			}
			catch (ID3v2InvalidLanguageCodeFrameException ex)
			{
				// An invalid code falls back to an empty string, which the Language setter turns
				// into the empty-language marker.
				language = string.Empty;
				Exceptions.Add(ex);
			}
			try
			{
				// The language is kept even when the text fails to decode; Text then stays empty.
				this.Language = language;
				// The text is decoded from byte 4 to the end using the encoding read from byte 0.
				this.Text = ID3Helper.DecodeString(this, frameBytes, 4, textEncodingType);
			}
			catch (ID3TagException ex)
			{
				Exceptions.Add(ex);
			}
		}

		public string Language
		{
			get
			{
				string result;
				// The empty-language marker is reported as an empty string. Any other code is
				// returned with its NUL padding trimmed.
				if (new string(this.language) != new string(ID3Helper.EmptyLanguage()))
				{
					result = new string(this.language).Trim('\0');
				}
				else
				{
					result = string.Empty;
				}
				return result;
			}
			set
			{
				// A value of exactly three characters is stored, an empty string resets to the
				// marker, and any other length throws.
				if (value.Length == 3)
				{
					this.language = value.ToCharArray(0, 3);
				}
				else if (string.IsNullOrEmpty(value))
				{
					this.language = ID3Helper.EmptyLanguage();
				}
				else
				{
					throw new ID3v2InvalidLanguageCodeFrameException(this, value);
				}
			}
		}

		public override string ToString()
		{
			return string.Format("{0}: '{1}'; Language: '{2}'; Text Encoding: '{3}'",
				this.FrameName,
				this.Text,
				this.Language,
				this.TextEncodingType);
		}

		internal override byte[] GetFrameBytes()
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
			byte[] textBytes = ID3Helper.EncodeString(this, this.Text, this.TextEncodingType);
			binaryWriter.Write((byte)this.TextEncodingType);
			// BinaryWriter writes characters in its own encoding, which is UTF-8 by default, so
			// "eng" becomes three bytes.
			binaryWriter.Write(this.language);
			binaryWriter.Write(textBytes);
			binaryWriter.Close();
			return memoryStream.ToArray();
		}
	}
}
