/*
 * Holds a UFID frame made of a Latin-1 owner string ending in NUL, followed by raw identifier
 * bytes. The owner is kept in the inherited Text, and the bytes are kept in a separate array.
 * GetFrameBytes writes them back in the same order.
 */
using System;
using System.IO;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3UniqueFileIDFrame : ID3TextFrame
	{
		private byte[] identifier = new byte[0];

		private const string FrameIdentifier = "UFID";

		internal ID3UniqueFileIDFrame(byte[] frameBytes)
		{
			// The first NUL ends the owner. For "abc\0" followed by three bytes, the owner is
			// "abc" and the identifier is those three bytes.
			int ownerEnd = Array.IndexOf<byte>(frameBytes, ID3Helper.NullByte());
			Text = new string(ID3Helper.Latin1Encoding().GetChars(frameBytes, 0, ownerEnd));
			// The identifier is every byte after the NUL. This assigns the field directly, so the
			// setter's 64-byte limit is not applied.
			this.identifier = ID3Helper.SubArray(frameBytes, checked(ownerEnd + 1));
		}

		public ID3UniqueFileIDFrame()
		{
		}

		public ID3UniqueFileIDFrame(string ownerIdentifier, byte[] identifierBytes)
		{
			Text = ownerIdentifier;
			// This also assigns the field directly and skips the 64-byte limit.
			this.identifier = identifierBytes;
		}

		public override string FrameID
		{
			get
			{
				return ID3UniqueFileIDFrame.FrameIdentifier;
			}
		}

		public override FrameTypes FrameType
		{
			get
			{
				return FrameTypes.UniqueFileID;
			}
		}

		public override string FrameName
		{
			get
			{
				return "Unique File ID";
			}
		}

		public override string FrameDescription
		{
			get
			{
				return "Unique file identifier";
			}
		}

		public byte[] Identifier
		{
			get
			{
				return this.identifier;
			}
			set
			{
				// Identifiers of up to 64 bytes are accepted, so 64 is allowed and 65 throws.
				if (value.Length <= 64)
				{
					this.identifier = value;
				}
				else
				{
					throw new ID3v2UniqueFileIDTooLongException(this);
				}
			}
		}

		public string OwnerIdentifier
		{
			get
			{
				return Text;
			}
			set
			{
				Text = value;
			}
		}

		public override bool IsSet
		{
			get
			{
				// The base decides whether the frame is set. The identifier bytes play no part in
				// that decision.
				return base.IsSet;
			}
		}

		internal override byte[] GetFrameBytes()
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
			byte[] buffer = ID3Helper.Latin1Encoding().GetBytes(Text);
			binaryWriter.Write(buffer);
			// The NUL byte separates the owner from the identifier, matching the split made in the
			// parsing constructor.
			binaryWriter.Write(ID3Helper.NullByte());
			binaryWriter.Write(this.identifier);
			binaryWriter.Close();
			return memoryStream.ToArray();
		}

		public override string ToString()
		{
			// The base description is prefixed with the identifier's byte count.
			return string.Format("Length: {0}; {1}", this.identifier.Length, base.ToString());
		}
	}
}
