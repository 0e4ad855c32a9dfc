using System.Collections;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>The composers of a TCOM frame, written as one text joined by "/".</summary>
	public class ComposerCollection : CollectionBase
	{
		private ID3ComposersFrame _parent;

		public ComposerCollection(ID3ComposersFrame parent)
		{
			_parent = parent;
		}

		public void Add(string composer)
		{
			this.List.Add(composer);
		}

		public override string ToString()
		{
			return string.Join("/", (string[])this.InnerList.ToArray(typeof(string)));
		}
	}
}
