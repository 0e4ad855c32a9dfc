namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// The base class of the frames that hold one text: the web address frames read it from all
	/// of their bytes as ISO-8859-1.
	/// </summary>
	public abstract class ID3TextFrame : ID3Frame
	{
		private string _text = string.Empty;

		protected ID3TextFrame()
		{
		}

		protected ID3TextFrame(byte[] frameBytes)
		{
			_text = ID3Helper.DecodeString(this, frameBytes, 0, TextEncodingTypes.ISO88591).TrimEnd('\0');
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public override bool IsSet
		{
			get { return !string.IsNullOrEmpty(_text); }
		}

		public override string ToString()
		{
			return string.Format("{0}: '{1}'", this.FrameName, _text);
		}

		internal override byte[] GetFrameBytes()
		{
			return ID3Helper.EncodeString(this, _text, TextEncodingTypes.ISO88591);
		}
	}
}
