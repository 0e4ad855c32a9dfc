/*
 * Typed list of ID3TagException objects; Add skips null, while AddRange copies every item as is.
 */
using System.Collections;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3TagExceptionCollection : CollectionBase
	{
		public ID3TagExceptionCollection()
		{
		}
		public void Add(ID3TagException item)
		{
			if (!(item is null))
			{
				this.List.Add(item);
			}
		}
		public void AddRange(ID3TagExceptionCollection items)
		{
			foreach(ID3TagException item in items)
			{
				this.List.Add(item);
			}
		}
		public ID3TagException this[int index]
		{
			get { return (ID3TagException) this.List[index]; }
		}
	}
}
