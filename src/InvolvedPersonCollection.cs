/*
 * Keeps the people of an involved-people list as InvolvedPerson entries in the CollectionBase
 * list. Add builds each entry from a name and an involvement, and an entry's ToString gives the
 * involvement first.
 */
using System.Collections;

namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>The people of an IPLS frame, each with what they did.</summary>
	public class InvolvedPersonCollection : CollectionBase
	{
		private ID3InvolvedPeopleListFrame _parent;

		internal InvolvedPersonCollection(ID3InvolvedPeopleListFrame parent)
		{
			_parent = parent;
		}

		public void Add(string personName, string involvementType)
		{
			// Duplicates are not checked, so adding the same pair twice gives two entries, and
			// null strings are stored as given.
			this.List.Add(new InvolvedPerson(personName, involvementType));
		}
	}

	public class InvolvedPerson
	{
		private string _personName;
		private string _involvementType;

		internal InvolvedPerson(string personName, string involvementType)
		{
			_personName = personName;
			_involvementType = involvementType;
		}

		public string PersonName
		{
			get { return _personName; }
		}

		public string InvolvementType
		{
			get { return _involvementType; }
		}

		/// <summary>Set when both the name and the involvement are there.</summary>
		public bool IsSet
		{
			get { return !string.IsNullOrEmpty(_personName) && !string.IsNullOrEmpty(_involvementType); }
		}

		public override string ToString()
		{
			// For example, involvement "Mixer" and name "Other" give "Mixer: Other"; a null part
			// formats as empty text.
			return string.Format("{0}: {1}", _involvementType, _personName);
		}
	}
}
