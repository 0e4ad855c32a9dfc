/*
 * Keeps the audio-data size of a TSIZ frame as a nullable long and keeps it in step with the
 * inherited frame text. The parsing constructor lets the base decode the text, parses it and sends
 * the result through the SizeBytes setter, so parsed and assigned values follow the same
 * positivity rule. Any failure is added to Exceptions instead of being thrown, so a malformed
 * frame still loads, with SizeBytes left null.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3SizeBytesFrame : ID3TextEncodingFrame
	{
		private long? sizeBytes;

		private const string FrameIdentifier = "TSIZ";

		internal ID3SizeBytesFrame(byte[] bSizeBytesFrameBytes) : base(bSizeBytesFrameBytes)
		{
			try
			{
				// long.Parse throws FormatException for text such as "12 MB" and OverflowException
				// for text such as "99999999999999999999". Both are recorded below as the same
				// size format exception.
				long size = long.Parse(Text);
				try
				{
					SizeBytes = size;
				}
				catch (ID3v2SizeBytesFormatException ex)
				{
					Exceptions.Add(ex);
				}
			}
			catch (FormatException)
			{
				Exceptions.Add(new ID3v2SizeBytesFormatException(this, Text));
			}
			catch (OverflowException)
			{
				Exceptions.Add(new ID3v2SizeBytesFormatException(this, Text));
			}
		}

		public ID3SizeBytesFrame() : base(TextEncodingTypes.ISO88591)
		{
		}

		public ID3SizeBytesFrame(long sizeBytes) : base(TextEncodingTypes.ISO88591)
		{
			SizeBytes = sizeBytes;
		}

		public override string FrameID
		{
			get
			{
				return ID3SizeBytesFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.SizeBytes;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Size (bytes)";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Size of audio data in bytes";
			}
		}

		public long? SizeBytes
		{
			get
			{
				return this.sizeBytes;
			}
			set
			{
				if (value.HasValue)
				{
					// Zero and negative sizes are rejected. Only a positive value is stored and
					// rewritten into Text as plain digits.
					if (value > 0L)
					{
						this.sizeBytes = value;
						Text = Conversions.ToString(value.Value);
					}
					else
					{
						throw new ID3v2SizeBytesFormatException(this, value.Value);
					}
				}
				else
				{
					// Clearing the size leaves Text as it was.
					this.sizeBytes = null;
				}
			}
		}

		public override string ToString()
		{
			// The "#,##0" pattern groups digits with the current culture's separator, so 1234567
			// prints as "1,234,567" in an English culture.
			return string.Format("{0}: {1:#,##0}; Text Encoding: '{2}'", FrameName, ID3Helper.NullableToObject(this.sizeBytes), TextEncodingType);
		}
	}
}
