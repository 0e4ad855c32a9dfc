/*
 * Typed list of ID3MetaDataException objects that can also absorb the contents of other metadata
 * or tag exception collections.
 */
using System.Collections;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3MetaDataExceptionCollection : CollectionBase
	{
		public ID3MetaDataExceptionCollection()
		{

		}
		/// <summary>
		/// A null exception is ignored; the AddRange overloads copy items without this check.
		/// </summary>
		public void Add(ID3MetaDataException exception)
		{
			if (ReferenceEquals(exception, null) == false)
			{
				this.List.Add(exception);
			}
		}
		public void AddRange(ID3MetaDataExceptionCollection exceptions)
		{
			foreach (ID3MetaDataException ex in exceptions)
			{
				this.List.Add(ex);
			}
		}
		public void AddRange(ID3TagExceptionCollection items)
		{
			foreach (ID3TagException ex in items)
			{
				this.List.Add(ex);
			}
		}
		public ID3MetaDataException this[int index]
		{
			get { return (ID3MetaDataException) this.List[index]; }
		}
		/// <summary>
		/// Copies the items into a new typed array.
		/// </summary>
		public ID3MetaDataException[] ToArray()
		{
			return (ID3MetaDataException[]) this.InnerList.ToArray(typeof (ID3MetaDataException));
		}
	}
}
