/*
 * Forms the base for frames with an encoding byte, a terminated description and then the text. The
 * parsing constructor splits these with ID3Helper, and GetFrameBytes writes them back in the same
 * order. Split failures are recorded in Exceptions.
 */
using System;
using System.IO;
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public abstract class ID3TextEncodingDescFrame : ID3TextEncodingFrame
	{
		private string description;

		protected ID3TextEncodingDescFrame(TextEncodingTypes textEncodingType) : base(textEncodingType)
		{
			this.description = string.Empty;
		}

		protected ID3TextEncodingDescFrame(byte[] frameBytes) : base(TextEncodingTypes.ISO88591)
		{
			this.description = string.Empty;
			// The encoding is read and set before splitting, because both the split and the later
			// encoding depend on it.
			TextEncodingTypes textEncodingType = (TextEncodingTypes)frameBytes[0];
			TextEncodingType = textEncodingType;
			try
			{
				byte[] content = ID3Helper.SubArray(frameBytes, 1);
				DescriptionTextPair pair = ID3Helper.SplitDescriptionAndText(this, content, textEncodingType);
				Description = pair.GetDescription();
				Text = pair.GetText();
			}
			catch (ID3TagException ex)
			{
				Exceptions.Add(ex);
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				// NUL characters are trimmed from both ends, so "abc\0" is stored as "abc".
				this.description = value.Trim('\0');
			}
		}

		public override string ToString()
		{
			return string.Format("{0}: '{1}'; Description: '{2}'; Text Encoding: {3}",
				this.FrameName,
				this.Text,
				this.Description,
				this.TextEncodingType);
		}

		internal override byte[] GetFrameBytes()
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
			// The description carries a terminator so that a reader can find where the text
			// begins.
			byte[] descriptionBytes = ID3Helper.EncodeTerminatedString(this, this.Description, this.TextEncodingType);
			// The text is the last field and is written without a terminator.
			byte[] textBytes = ID3Helper.EncodeString(this, this.Text, this.TextEncodingType);
			binaryWriter.Write((byte)this.TextEncodingType);
			binaryWriter.Write(descriptionBytes);
			binaryWriter.Write(textBytes);
			binaryWriter.Close();
			return memoryStream.ToArray();
		}
	}
}
