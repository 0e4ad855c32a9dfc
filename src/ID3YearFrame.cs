/*
 * Holds a recording year as a nullable short and keeps it in step with the frame's Text through
 * the Year setter. The byte-array constructor parses Text and then assigns through the setter,
 * recording any failure in Exceptions rather than throwing.
 */
using System;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3YearFrame : ID3TextEncodingFrame
	{
		private const string YearFrameId = "TYER";
		private System.Nullable<short> m_Year;
		
		internal ID3YearFrame(byte[] frameData) : base(frameData)
		{
			// Stays null if parsing fails, so the setter then receives null.
			System.Nullable<short> value = null;
			try
			{
				value = ID3Helper.ParseNullableShort(Text);
			}
			catch (System.FormatException)
			{
				Exceptions.Add(new ID3YearFormatException(this, Text));
			}
			catch (System.OverflowException)
			{
				Exceptions.Add(new ID3YearFormatException(this, Text));
			}
			
			try
			{
				this.Year = value;
			}
			catch (ID3YearFormatException ex)
			{
				Exceptions.Add(ex);
			}
		}
		
		public ID3YearFrame() : base(TextEncodingTypes.ISO88591)
		{
		}
		
		public ID3YearFrame(System.Nullable<short> year) : base(TextEncodingTypes.ISO88591)
		{
			this.Year = year;
		}
		
		public override string FrameID
		{
			get
			{
				return YearFrameId;
			}
		}
		
		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.Year;
			}
		}
		
		public override string FrameName
		{
			get
			{
				return "Year";
			}
		}
		
		public override string FrameDescription
		{
			get
			{
				return "Recording Year";
			}
		}
		
		public System.Nullable<short> Year
		{
			get
			{
				return this.m_Year;
			}
			set
			{
				// If the check fails, m_Year and Text keep their previous values.
				if (!ID3Helper.CanConvertToID3v1Year(value))
				{
					throw new ID3YearFormatException(this, value);
				}
				this.m_Year = value;
				// A null year gives an empty Text.
				Text = value.ToString();
			}
		}
		
		public override string ToString()
		{
			return string.Format("{0}: {1}; Text Encoding: '{2}'", FrameName, ID3Helper.NullableToObject(this.m_Year), TextEncodingType);
		}
	}
}
