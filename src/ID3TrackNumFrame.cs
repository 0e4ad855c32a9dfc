/*
 * Holds a TRCK frame whose text has the form "number" or "number/count". The text is parsed into
 * two nullable shorts that must satisfy 0 < number <= count. Parse and rule failures are added to
 * Exceptions while the frame loads, but thrown when a caller sets the values. Before the frame is
 * written or printed, UpdateText rebuilds Text from the numbers, so the numbers win over any stale
 * text.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using HundredMilesSoftware.UltraID3Lib;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3TrackNumFrame : ID3TextEncodingFrame
	{
		private short? trackNum;

		private short? trackCount;

		private const string FrameIdentifier = "TRCK";

		private const char Separator = '/';

		internal ID3TrackNumFrame(byte[] frameContent) : base(frameContent)
		{
			// Split always returns at least one element. "3/12" becomes ["3", "12"], "3" becomes
			// ["3"], and any part after the second, as in "1/2/3", is ignored.
			string[] parts = Text.Split(Separator);
			if (parts.Length > 0)
			{
				string numberText = parts[0];
				short? number = null;
				try
				{
					// On a parse failure, number stays null and the assignment below clears
					// TrackNum.
					number = ID3Helper.ParseNullableShort(numberText);
				}
				catch (FormatException)
				{
					Exceptions.Add(new ID3TrackNumFormatException(this, numberText));
				}
				catch (OverflowException)
				{
					Exceptions.Add(new ID3TrackNumFormatException(this, numberText));
				}
				try
				{
					// The number is assigned while trackCount is still null, so no number-to-count
					// check runs here. That check happens when the count is set.
					TrackNum = number;
				}
				catch (ID3TrackNumFormatException ex)
				{
					Exceptions.Add(ex);
				}
				catch (ID3v2TrackNumTrackCountRelationException ex)
				{
					Exceptions.Add(ex);
				}
			}
			if (parts.Length > 1)
			{
				string countText = parts[1];
				short? count = null;
				try
				{
					count = ID3Helper.ParseNullableShort(countText);
				}
				catch (FormatException)
				{
					Exceptions.Add(new ID3v2TrackCountFormatException(this, countText));
				}
				catch (OverflowException)
				{
					Exceptions.Add(new ID3v2TrackCountFormatException(this, countText));
				}
				try
				{
					// The count setter needs a track number to be present. If the number was
					// missing or rejected, a count causes a relation exception, which is recorded
					// here.
					TrackCount = count;
				}
				catch (ID3v2TrackCountFormatException ex)
				{
					Exceptions.Add(ex);
				}
				catch (ID3v2TrackNumTrackCountRelationException ex)
				{
					Exceptions.Add(ex);
				}
			}
		}

		public ID3TrackNumFrame() : base(TextEncodingTypes.ISO88591)
		{
		}

		/// <summary>
		/// A byte of 0 fails the positivity rule and throws.
		/// </summary>
		public ID3TrackNumFrame(byte trackNum) : base(TextEncodingTypes.ISO88591)
		{
			TrackNum = (short)trackNum;
		}

		public ID3TrackNumFrame(byte trackNum, byte trackCount) : base(TextEncodingTypes.ISO88591)
		{
			// The number must be set first, because TrackCount throws when no number is present.
			TrackNum = (short)trackNum;
			TrackCount = (short)trackCount;
		}

		public override string FrameID
		{
			get
			{
				return FrameIdentifier;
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
					// Given count 10, a number of 11 throws a relation exception, while 10 is
					// accepted. With no count, any positive number is accepted.
					if (value > 0)
					{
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
						// A count is accepted only if a number exists and that number is not
						// greater than the count.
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
			// Text is rebuilt before the base serializes it.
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
				// The frame counts as set only when it has a track number. A count cannot exist
				// without one.
				return this.trackNum.HasValue;
			}
		}

		private void UpdateText()
		{
			// When no number is set, Text is left as it is.
			if (this.trackNum.HasValue)
			{
				if (this.trackCount.HasValue)
				{
					// A number of 3 and a count of 12 produce "3/12".
					this.Text = Conversions.ToString(this.trackNum) + Separator + Conversions.ToString(this.trackCount);
				}
				else
				{
					this.Text = Conversions.ToString((int)this.trackNum.Value);
				}
			}
		}
	}
}
