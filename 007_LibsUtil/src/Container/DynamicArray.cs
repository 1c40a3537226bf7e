/*
 * Fixed-capacity lists that notify listeners before changing, plus adapters that present a list of
 * one reference type as a list of another. DynamicArray<T> keeps its items packed in the first
 * Count slots of an array sized at construction, and raises OnChange at the start of adds,
 * inserts, removes and clears. DynamicArrayWrapper forwards each call to an inner list of another
 * element type. It casts single items with 'as' and passes bulk arguments through a reused
 * ConstArrayWrapper that casts back on each read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Libs.Util.Container
{
	public interface IConstArray<T>
	{
		int Count { get; }
		T this[int index] { get; }
	}

	/// <summary>
	/// Listener signature; obj is the single item, the array argument, or the DynamicArray itself
	/// on Clear.
	/// </summary>
	public delegate void DynamicArrayOnChangeBegin(DynamicArrayEventType eventType, object obj);

	public interface IDynamicArray<T> : IConstArray<T>
	{
		void AddEventListener(DynamicArrayOnChangeBegin onChange);
		void RemoveEventListener(DynamicArrayOnChangeBegin onChange);

		new T this[int index] { get; set; }
		int Capacity { get; }

		void Clear();
		void Add(T obj);
		void Add(IConstArray<T> array);

		bool Contains(T obj);

		void Remove(T obj);
		void Remove(IConstArray<T> array);

		void RemoveFast(T obj);
		void RemoveFast(IConstArray<T> array);
	}

	public class ConstArrayWrapper<T1, T2> : IConstArray<T1>
		where T1 : class
		where T2 : class
	{
		private IConstArray<T2> m_array = null;

		#region Constructors:
		public ConstArrayWrapper(IConstArray<T2> array)
		{
			m_array = array;
		}
		#endregion

		#region Public Methods:
		public void SetArray(IConstArray<T2> array)
		{
			m_array = array;
		}
		#endregion

		#region Nested Members:
		public int Count
		{
			get { return m_array.Count; }
		}
		public T1 this[int index]
		{
			// 'as' yields null for an element that is not a T1, rather than throwing.
			get { return (m_array[index] as T1); }
		}
		#endregion
	} // class ConstArrayWrapper


	public class DynamicArrayWrapper<TTO, TFROM> : IDynamicArray<TTO>, IConstArray<TTO>
		where TTO : class
		where TFROM : class
	{
		#region Member Vars:
		private IDynamicArray<TFROM> m_array;

		/// <summary>
		/// Created once with no array and re-pointed by each bulk call, so it keeps a reference to
		/// the last array passed.
		/// </summary>
		private ConstArrayWrapper<TFROM, TTO> m_arrayParamWrapper = new ConstArrayWrapper<TFROM,TTO>(null);
		#endregion

		#region Constructors:
		public DynamicArrayWrapper(IDynamicArray<TFROM> array)
		{
			m_array = array;
		}
		#endregion

		#region Nested Members:
		public int Count
		{
			get { return m_array.Count; }
		}

		public int Capacity
		{
			get { return m_array.Capacity; }
		}
		#endregion
		#region Public Methods:
		public void AddEventListener(DynamicArrayOnChangeBegin onChange)
		{
			m_array.AddEventListener(onChange);
		}
		public void RemoveEventListener(DynamicArrayOnChangeBegin onChange)
		{
			m_array.RemoveEventListener(onChange);
		}
		#endregion

		public TTO this[int index]
		{
			// Both directions cast with 'as', so a value of the wrong type is read or stored as
			// null.
			get { return (m_array[index] as TTO); }
			set { m_array[index] = (value as TFROM); }
		}

		public void Clear()
		{
			m_array.Clear();
		}
		public void Add(TTO t)
		{
			m_array.Add(t as TFROM);
		}

		public void Add(IConstArray<TTO> array)
		{
			m_arrayParamWrapper.SetArray(array);
			m_array.Add(m_arrayParamWrapper);
		}

		public bool Contains(TTO obj)
		{
			return m_array.Contains(obj as TFROM);
		}

		public void Remove(TTO obj)
		{
			m_array.Remove(obj as TFROM);
		}
		public void Remove(IConstArray<TTO> array)
		{
			m_arrayParamWrapper.SetArray(array);
			m_array.Remove(m_arrayParamWrapper);
		}

		public void RemoveFast(TTO obj)
		{
			m_array.RemoveFast(obj as TFROM);
		}
		public void RemoveFast(IConstArray<TTO> array)
		{
			m_arrayParamWrapper.SetArray(array);
			m_array.RemoveFast(m_arrayParamWrapper);
		}
	} // class DynamicArrayWrapper

	public enum DynamicArrayEventType
	{
		AddBegin,
		RemoveBegin
	}

	public class DynamicArray<T> : IDynamicArray<T>
	{
		#region Member Vars:
		/// <summary>
		/// Slots 0 to m_count-1 hold the items; later slots are spare capacity.
		/// </summary>
		protected T[] m_array;
		protected int m_count;
		private event DynamicArrayOnChangeBegin OnChange;
		#endregion

		#region Constructors:
		public DynamicArray()
		{
			m_array = null;
		}
		/// <summary>
		/// Capacity is fixed here, as nothing in this class reallocates m_array, so callers must
		/// keep Count below Capacity before adding.
		/// </summary>
		public DynamicArray(int maxCapacity)
		{
			m_array = new T[maxCapacity];
		}
		#endregion

		#region Public Methods:
		public void Sort(IComparer<T> comp)
		{
			Array.Sort<T>(m_array, 0, m_count, comp);
		}

		public void AddEventListener(DynamicArrayOnChangeBegin onChange)
		{
			OnChange += onChange;
		}
		public void RemoveEventListener(DynamicArrayOnChangeBegin onChange)
		{
			OnChange -= onChange;
		}
		#endregion

		#region Nested Members:
		public int Capacity
		{
			get { return m_array.Length; }
		}

		public void Clear()
		{
			if (OnChange != null)
				OnChange(DynamicArrayEventType.RemoveBegin, this);

			for (int i = 0; i < m_count; i++)
			{
				m_array[i] = default(T);
			}
			m_count = 0;
		}

		public void Insert(int idx, T obj)
		{
			// An idx outside 0..Count is ignored and fires no event. Shifting runs from the end:
			// with Count 3 and idx 1, slot 2 moves to 3, then slot 1 moves to 2, then obj goes in
			// slot 1.
			if (idx >= 0 && idx <= m_count)
			{
				if (OnChange != null)
					OnChange(DynamicArrayEventType.AddBegin, obj);

				for (int i = m_count; i > idx; --i)
				{
					m_array[i] = m_array[i - 1];
				}
				m_array[idx] = obj;
				++m_count;
			}
		}

		public void Add(T obj)
		{
			if (OnChange != null)
				OnChange(DynamicArrayEventType.AddBegin, obj);

			m_array[m_count] = obj;
			m_count++;
		}

		public void Add(IConstArray<T> array)
		{
			// Listeners get one AddBegin carrying the whole array, not one per item.
			if (OnChange != null)
				OnChange(DynamicArrayEventType.AddBegin, array);

			for (int i = 0; i < array.Count; i++)
			{
				m_array[m_count] = array[i];
				m_count++;
			}
		}

		public bool Contains(T obj)
		{
			return (Array.IndexOf(m_array, obj, 0, m_count) >= 0);
		}

		public void Remove(T obj)
		{
			// Fires even when obj turns out not to be present.
			if (OnChange != null)
				OnChange(DynamicArrayEventType.RemoveBegin, obj);

			// Remove a object from our Vector
			int idx = Array.IndexOf(m_array, obj, 0, m_count);
			if (idx >= 0)
			{
				--m_count;
				// i holds the new Count while idx walks up, shifting later items left to keep
				// their order: removing index 1 of four moves slot 2 to 1 and slot 3 to 2.
				for (int i = m_count; idx < i; idx++)
				{
					m_array[idx] = m_array[idx + 1];
				}
			}
		}

		public void Remove(IConstArray<T> array)
		{
			if (OnChange != null)
				OnChange(DynamicArrayEventType.RemoveBegin, array);

			// Remove a object from our Vector, This
			// allows us to select multiple objects to
			// remove at the same time.
			int i = array.Count;
			// Walks the argument from its end; each nested Remove also fires its own RemoveBegin,
			// so listeners see the array event followed by one event per element.
			while (i > 0)
			{
				i--;
				Remove(array[i]);
			}
		}

		public void RemoveFast(T obj)
		{
			if (OnChange != null)
				OnChange(DynamicArrayEventType.RemoveBegin, obj);

			// Remove a object from our Vector
			// Fastest way to remove a list by
			// replacing the object in the list
			// with the last entry in the list
			int idx = Array.IndexOf<T>(m_array, obj, 0, m_count);
			if (idx >= 0)
			{
				--m_count;
				// Order is not kept: removing b from a,b,c,d gives a,d,c.
				m_array[idx] = m_array[m_count];
			}
		}

		public void RemoveFast(IConstArray<T> array)
		{
			if (OnChange != null)
				OnChange(DynamicArrayEventType.RemoveBegin, array);

			// Remove a object from our Vector, This
			// allows us to select multiple objects to
			// remove at the same time.
			int i = array.Count;
			while (i > 0)
			{
				i--;
				RemoveFast(array[i]);
			}
		}

		public int Count
		{
			get { return m_count; }
		}

		public T this[int index]
		{
			// Bounds are those of the backing array, not Count, and writes fire no event.
			get	{ return m_array[index]; }
			set	{ m_array[index] = value; }
		}
		#endregion
	} // class DynamicArray
}
