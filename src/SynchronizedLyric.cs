/*
 * Holds the time-stamped lines of a synchronized-lyrics frame and exposes them to data binding.
 * Each SynchronizedLyric carries its text, an optional position and a link to its collection, and
 * orders itself by position. SynchronizedLyricCollection wraps each added line, re-sorts on every
 * insert, removal, replacement or clear through OnListChanged, and then raises ListChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class SynchronizedLyric: IComparable
	{
		internal SynchronizedLyric(string lyric, int position, SynchronizedLyricCollection parent)
		{
			m_Lyric = lyric;
			m_position = position;
			m_parent = parent;
		}

		public string Lyric
		{
			get
			{
				return m_Lyric;
			}
			set
			{
				m_Lyric = value;
			}
		}

		/// <summary>
		/// The setter accepts only null or values above 0; 0 or less throws, naming the frame
		/// reached through Parent.Parent. The constructor does no such check, so Add can store 0.
		/// </summary>
		public int? Position
		{
			get
			{
				return m_position;
			}
			set
			{
				if(value.HasValue)
				{
					if(value.Value>0)
						m_position = value;
					else
						throw new ID3v2SynchronizedLyricPositionFormatException(this.Parent.Parent, value.Value);
				}
				else
					m_position = null; //Remove value.
			}
		}

		public SynchronizedLyricCollection Parent
		{
			get
			{
				return m_parent;
			}
		}

		/// <summary>
		/// Lines without a position sort first; otherwise positions are subtracted, so 300 against
		/// 1000 gives -700. An argument that is not a SynchronizedLyric throws
		/// InvalidCastException.
		/// </summary>
		public int CompareTo(object obj)
		{
			SynchronizedLyric lyric = (SynchronizedLyric)obj;
			if( m_position.HasValue == false)
			{
				if(lyric.Position.HasValue == false)
					return 0; //both null, can't compare.
				else
					return -1;
			}
			else
			{
				if(lyric.Position.HasValue == false)
					return 1;
				else
					return m_position.Value - lyric.Position.Value;
			}
		}

		public bool IsSet
		{
			get
			{
				// A line counts as set only with non-empty text and a position.
				return (!String.IsNullOrEmpty(m_Lyric) && m_position.HasValue);
			}
		}

		public override string ToString()
		{
			return String.Format("Position: {0}; Lyric: {1}", ID3Helper.NullableToObject(m_position), ID3Helper.NullableToObject(m_Lyric));
		}

		#region Fields
		string m_Lyric;
		int? m_position;
		SynchronizedLyricCollection m_parent;
		#endregion
	}

	public class SynchronizedLyricCollection: CollectionBase, IBindingList
	{
		#region Constructor
		internal SynchronizedLyricCollection(ID3SynchronizedLyricsFrame parent)
		{
			m_parent = parent;
		}
		#endregion

		#region Public Members
		public void Add(string lyric, int timeStamp)
		{
			base.List.Add( new SynchronizedLyric(lyric, timeStamp, this));
		}

		public SynchronizedLyric this[int index]
		{
			get
			{
				return (SynchronizedLyric)List[index];
			}
		}

		public void Sort()
		{
			// Sorts InnerList directly, so no change event is raised.
			this.InnerList.Sort();
		}

		public ID3SynchronizedLyricsFrame Parent
		{
			get
			{
				return m_parent;
			}
		}

		public void Remove(string value)
		{
			// Removes the first line with matching text; a text not found gives -1, which RemoveAt
			// rejects with ArgumentOutOfRangeException.
			this.List.RemoveAt(IndexOf(value));
		}

		/// <summary>The index of the first line with this text, or -1.</summary>
		private int IndexOf(string lyric)
		{
			// == compares ordinally and case-sensitively; with duplicates the earliest in sorted
			// order wins.
			for (int index = 0; index < this.List.Count; index++)
				if (this[index].Lyric == lyric)
					return index;
			return -1;
		}
		#endregion

		protected virtual void OnListChanged(ListChangedEventArgs ev)
		{
			//http://msdn2.microsoft.com/en-us/library/kd12sxh3.aspx
			//http://msdn2.microsoft.com/en-us/library/ms132385.aspx
			this.InnerList.Sort(); //force sort
			// Copying to a local keeps the null check and the call on the same delegate even if a
			// handler is removed in between.
			ListChangedEventHandler handler = this.m_ListChanged;
			if (handler != null)
				handler(this, ev);
		}

		#region Protected Members
		protected override void OnClearComplete()
		{
			// Every clear reuses the one Reset event, with index -1.
			this.OnListChanged(_ClearEvent);
		}
		protected override void OnInsertComplete(int index, object value)
		{
			this.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}
		protected override void OnRemoveComplete(int index, object value)
		{
			this.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			// References are compared, so storing the same object again raises nothing.
			if(oldValue != newValue)
				this.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}
		#endregion


		#region IBindingList Members
		public event ListChangedEventHandler ListChanged
		{
			add
			{
				m_ListChanged = (ListChangedEventHandler)Delegate.Combine(m_ListChanged, value);
			}
			remove
			{
				m_ListChanged = (ListChangedEventHandler)Delegate.Remove(m_ListChanged, value);
			}
		}

		public bool AllowEdit
		{
			get { return true; }
		}

		public bool AllowNew
		{
			get
			{
				return true;
			}
		}

		public bool AllowRemove
		{
			get { return true; }
		}

		public object AddNew()
		{
			throw new System.NotSupportedException();
		}

		public bool IsSorted
		{
			get 
			{ 
				throw new System.NotSupportedException(); 
			}
		}

		public ListSortDirection SortDirection
		{
			get 
			{
				throw new System.NotSupportedException(); 
			}
		}

		public PropertyDescriptor SortProperty
		{
			get 
			{
				throw new System.NotSupportedException(); 
			}
		}

		public bool SupportsChangeNotification
		{
			get { return true; }
		}

		public bool SupportsSearching
		{
			get { return false; }
		}

		/// <summary>
		/// Sorting is reported as unsupported, and the sort members below throw; the list keeps
		/// itself ordered internally instead.
		/// </summary>
		public bool SupportsSorting
		{
			get { return false; }
		}

		public void AddIndex(PropertyDescriptor prop)
		{
			throw new System.NotSupportedException();
		}

		public void ApplySort(PropertyDescriptor prop, ListSortDirection direction)
		{
			throw new System.NotSupportedException();
		}

		public int Find(PropertyDescriptor prop, object key)
		{
			throw new System.NotSupportedException();
		}

		public void RemoveIndex(PropertyDescriptor prop)
		{
			throw new System.NotSupportedException();
		}

		public void RemoveSort()
		{
			throw new System.NotSupportedException();
		}

		#endregion

		/// <summary>
		/// Raises ItemChanged for the first line with this text, passing -1 when none matches; the
		/// list is re-sorted first.
		/// </summary>
		internal void NotifyUpdate(string lyric)
		{
			int index = IndexOf(lyric);
			OnListChanged(new ListChangedEventArgs( ListChangedType.ItemChanged, index));
		}

		#region Fields
		ID3SynchronizedLyricsFrame m_parent;
		ListChangedEventArgs _ClearEvent = new ListChangedEventArgs(ListChangedType.Reset, -1);
		ListChangedEventHandler m_ListChanged;
		#endregion
	}
}
