using System;

namespace BeltaRo.Container
{
	/// <summary>
	/// An ordered list of at most a fixed number of items that also gives each item a handle: the
	/// index of an item moves when an item before it is removed, its handle does not. Handles count
	/// up from 0 and are not reused until Clear, which starts them from 0 again; int.MaxValue is
	/// never a handle.
	/// </summary>
	public class FixedHandleArrayEx<T>
	{
		#region Member Vars:
		private T[] m_items;
		private int[] m_handles;
		private int m_count;
		private int m_nextHandle;
		#endregion

		#region Constructors:
		public FixedHandleArrayEx(int capacity)
		{
			m_items = new T[capacity];
			m_handles = new int[capacity];
		}
		#endregion

		#region Properties:
		public int Count
		{
			get { return m_count; }
		}
		#endregion

		#region Public Methods:
		/// <summary>
		/// Puts the item at the end and returns its handle; throws when the array is full.
		/// </summary>
		public int Add(T item)
		{
			if (m_count == m_items.Length)
			{
				throw new InvalidOperationException("FixedHandleArrayEx is full.");
			}
			int handle = m_nextHandle;
			m_nextHandle = (m_nextHandle == int.MaxValue - 1) ? 0 : m_nextHandle + 1;

			m_items[m_count] = item;
			m_handles[m_count] = handle;
			m_count++;
			return handle;
		}

		/// <summary>
		/// The item of a handle; throws for a handle that is not in the array.
		/// </summary>
		public T Get(int handle)
		{
			int index = HandleToIndex(handle);
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException("handle");
			}
			return m_items[index];
		}

		/// <summary>
		/// The item at an index, 0 being the first added of those left.
		/// </summary>
		public T At(int index)
		{
			CheckIndex(index);
			return m_items[index];
		}

		/// <summary>
		/// The index of a handle's item, or -1 when the handle is not in the array.
		/// </summary>
		public int HandleToIndex(int handle)
		{
			for (int i = 0; i < m_count; i++)
			{
				if (m_handles[i] == handle)
				{
					return i;
				}
			}
			return -1;
		}

		public int IndexToHandle(int index)
		{
			CheckIndex(index);
			return m_handles[index];
		}

		public bool IsValidHandle(int handle)
		{
			return HandleToIndex(handle) >= 0;
		}

		/// <summary>
		/// Removes the item at an index; the items after it move down one index and keep their
		/// handles.
		/// </summary>
		public void RemoveAt(int index)
		{
			CheckIndex(index);
			m_count--;
			Array.Copy(m_items, index + 1, m_items, index, m_count - index);
			Array.Copy(m_handles, index + 1, m_handles, index, m_count - index);
			m_items[m_count] = default(T);
		}

		/// <summary>
		/// Removes every item; the next Add returns handle 0.
		/// </summary>
		public void Clear()
		{
			Array.Clear(m_items, 0, m_count);
			m_count = 0;
			m_nextHandle = 0;
		}
		#endregion

		#region Private Methods:
		private void CheckIndex(int index)
		{
			if (index < 0 || index >= m_count)
			{
				throw new ArgumentOutOfRangeException("index");
			}
		}
		#endregion
	}
}
