using System;
using System.Reflection;
using Libs.Net.Shadow;
using Libs.Util.Container;

namespace Libs.Net.Concepts.Shared
{
	/// <summary>
	/// A DynamicArray of replicated objects that writes itself into an object's state as the
	/// count and the references.
	/// </summary>
	public class DynamicArrayEx<T> : DynamicArray<T>
	{
		public DynamicArrayEx()
		{
		}

		public DynamicArrayEx(int maxCapacity)
			: base(maxCapacity)
		{
		}

		/// <summary>
		/// Resets every element that has a SetToDefaults method; the elements stay.
		/// </summary>
		public void SetToDefaults()
		{
			for (int i = 0; i < m_count; i++)
			{
				if (m_array[i] == null)
					continue;
				MethodInfo method = m_array[i].GetType().GetMethod("SetToDefaults", Type.EmptyTypes);
				if (method != null)
					method.Invoke(m_array[i], null);
			}
		}

		public void Serialize(IShadowWriter writer)
		{
			writer.Write(m_count);
			for (int i = 0; i < m_count; i++)
				writer.Write<T>(m_array[i]);
		}

		/// <summary>
		/// Takes the elements as they were written, growing the storage if it is too small; no
		/// change listener is told.
		/// </summary>
		public void Deserialize(IShadowReader reader)
		{
			int count;
			reader.Read(out count);
			if (m_array == null || m_array.Length < count)
				m_array = new T[count];
			for (int i = 0; i < count; i++)
				reader.Read<T>(out m_array[i]);
			for (int i = count; i < m_count; i++)
				m_array[i] = default(T);
			m_count = count;
		}
	}

	/// <summary>
	/// A growing DynamicArray of ints that writes itself into an object's state.
	/// </summary>
	public class DynamicIntArrayEx : DynamicArray<int>
	{
		public DynamicIntArrayEx()
			: base(8)
		{
		}

		/// <summary>
		/// Adds a value, doubling the storage when it is full.
		/// </summary>
		public new void Add(int value)
		{
			if (m_count == m_array.Length)
				Array.Resize(ref m_array, m_array.Length * 2);
			base.Add(value);
		}

		public void Serialize(IShadowWriter writer)
		{
			writer.Write(m_count);
			for (int i = 0; i < m_count; i++)
				writer.Write(m_array[i]);
		}

		public void Deserialize(IShadowReader reader)
		{
			int count;
			reader.Read(out count);
			if (m_array.Length < count)
				m_array = new int[count];
			for (int i = 0; i < count; i++)
				reader.Read(out m_array[i]);
			m_count = count;
		}
	}
}
