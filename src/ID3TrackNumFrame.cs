using Microsoft.VisualBasic.CompilerServices;
using System;
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// TRCK frame holding "num" or "num/count"; both are positive and num never exceeds count.
	/// </summary>
	public class ID3TrackNumFrame : ID3TextEncodingFrame
	{
		private short? trackNum;

		private short? trackCount;

		private const string FrameIdentifier = "TRCK";

		private const char Separator = '/';

		internal ID3TrackNumFrame(byte[] frameContent) : base(frameContent)
		{
			// Each part is parsed and validated on its own, with errors collected rather than
			// thrown, so "3/x" still keeps the track number 3.
			string[] array = Text.Split(new char[]
			{
				'/'
			});
			if (array.Length > 0)
			{
				string text = array[0];
				short? num = null;
				try
				{
					num = ID3Helper.ParseNullableShort(text);
				}
				catch (FormatException ex)
				{
					ProjectData.SetProjectError(ex);
					FormatException ex2 = ex;
					Exceptions.Add(new ID3TrackNumFormatException(this, text));
					ProjectData.ClearProjectError();
				}
				catch (OverflowException ex3)
				{
					ProjectData.SetProjectError(ex3);
					OverflowException ex4 = ex3;
					Exceptions.Add(new ID3TrackNumFormatException(this, text));
					ProjectData.ClearProjectError();
				}
				try
				{
					// Track number is set before track count, because the count setter throws when
					// no number is set.
					TrackNum = num;
				}
				catch (ID3TrackNumFormatException ex5)
				{
					ProjectData.SetProjectError(ex5);
					ID3TrackNumFormatException ex6 = ex5;
					Exceptions.Add(ex6);
					ProjectData.ClearProjectError();
				}
				catch (ID3v2TrackNumTrackCountRelationException ex7)
				{
					ProjectData.SetProjectError(ex7);
					ID3v2TrackNumTrackCountRelationException ex8 = ex7;
					Exceptions.Add(ex8);
					ProjectData.ClearProjectError();
				}
			}
			// Parts after the second, as in "1/2/3", are ignored.
			if (array.Length > 1)
			{
				string text2 = array[1];
				short? num2 = null;
				try
				{
					num2 = ID3Helper.ParseNullableShort(text2);
				}
				catch (FormatException ex9)
				{
					ProjectData.SetProjectError(ex9);
					FormatException ex10 = ex9;
					Exceptions.Add(new ID3v2TrackCountFormatException(this, text2));
					ProjectData.ClearProjectError();
				}
				catch (OverflowException ex11)
				{
					ProjectData.SetProjectError(ex11);
					OverflowException ex12 = ex11;
					Exceptions.Add(new ID3v2TrackCountFormatException(this, text2));
					ProjectData.ClearProjectError();
				}
				try
				{
					TrackCount = num2;
				}
				catch (ID3v2TrackCountFormatException ex13)
				{
					ProjectData.SetProjectError(ex13);
					ID3v2TrackCountFormatException ex14 = ex13;
					Exceptions.Add(ex14);
					ProjectData.ClearProjectError();
				}
				catch (ID3v2TrackNumTrackCountRelationException ex15)
				{
					ProjectData.SetProjectError(ex15);
					ID3v2TrackNumTrackCountRelationException ex16 = ex15;
					Exceptions.Add(ex16);
					ProjectData.ClearProjectError();
				}
			}
		}

		public ID3TrackNumFrame() : base(TextEncodingTypes.ISO88591)
		{
		}

		public ID3TrackNumFrame(byte trackNum) : base(TextEncodingTypes.ISO88591)
		{
			TrackNum = (short)trackNum;
		}

		/// <summary>
		/// The number is set first; reversing these would throw, since a count needs a number.
		/// </summary>
		public ID3TrackNumFrame(byte trackNum, byte trackCount) : base(TextEncodingTypes.ISO88591)
		{
			TrackNum = (short)trackNum;
			TrackCount = (short)trackCount;
		}

		public override string FrameID
		{
			get
			{
				return "TRCK";
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.TrackNum;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Track Number";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Track number/Position in set";
			}
		}

		public short? TrackNum
		{
			get
			{
				return this.trackNum;
			}
			set
			{
				if (value.HasValue)
				{
					if (value > 0)
					{
						// With no count set yet, any positive number is accepted.
						if (!this.trackCount.HasValue)
						{
							this.trackNum = value;
						}
						else if (value <= this.trackCount)
						{
							this.trackNum = value;
						}
						else
						{
							throw new ID3v2TrackNumTrackCountRelationException(this, value.Value, this.trackCount.Value);
						}
					}
					else
					{
						throw new ID3TrackNumFormatException(this, value.ToString());
					}
				}
				else
				{
					this.trackNum = null;
				}
			}
		}

		public short? TrackCount
		{
			get
			{
				return this.trackCount;
			}
			set
			{
				if (value.HasValue)
				{
					if (value > 0)
					{
						if (this.trackNum.HasValue)
						{
							if (this.trackNum <= value)
							{
								this.trackCount = value;
							}
							else
							{
								throw new ID3v2TrackNumTrackCountRelationException(this, this.trackNum.Value, value.Value);
							}
						}
						else
						{
							// A count with no track number is always rejected.
							throw new ID3v2TrackNumTrackCountRelationException(this, value.Value);
						}
					}
					else
					{
						throw new ID3v2TrackCountFormatException(this, value.ToString());
					}
				}
				else
				{
					this.trackCount = null;
				}
			}
		}

		internal override byte[] GetFrameBytes()
		{
			// Text is rebuilt from the numbers here rather than in the setters, so it must be
			// refreshed before encoding; 3 and 12 give "3/12".
			this.UpdateText();
			return base.GetFrameBytes();
		}

		public override string ToString()
		{
			this.UpdateText();
			return string.Format("{0}: {1}; Text Encoding: '{2}'", this.FrameName, this.Text, this.TextEncodingType);
		}

		public override bool IsSet
		{
			get
			{
				return this.trackNum.HasValue;
			}
		}

		private void UpdateText()
		{
			// With no track number, Text keeps whatever it held before.
			if (this.trackNum.HasValue)
			{
				if (this.trackCount.HasValue)
				{
					this.Text = Conversions.ToString(this.trackNum) + "/" + Conversions.ToString(this.trackCount);
				}
				else
				{
					this.Text = Conversions.ToString((int)this.trackNum.Value);
				}
			}
		}
	}
}
