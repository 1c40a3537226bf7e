using System;
using System.IO;

namespace BeltaRo.Container
{
	/// <summary>
	/// A byte buffer with one cursor for reading and writing, as the save file is encoded: a bool
	/// is one byte (0 or 1) and every number is little-endian, as BinaryWriter writes it. The buffer
	/// grows as needed; Length is the end of the data written and reads past it throw, so a short or
	/// damaged stream fails instead of reading zeros.
	/// </summary>
	public class FixedSerializedArray
	{
		#region Member Vars:
		private byte[] m_data;
		private int m_length;
		private int m_position;
		#endregion

		#region Constructors:
		public FixedSerializedArray(int initialCapacity)
		{
			m_data = new byte[Math.Max(initialCapacity, 16)];
		}
		#endregion

		#region Properties:
		/// <summary>
		/// The cursor: where the next read or write starts. Moving it does not change Length.
		/// </summary>
		public int Position
		{
			get { return m_position; }
			set
			{
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				m_position = value;
			}
		}

		/// <summary>
		/// The number of bytes of data, from the start of the buffer.
		/// </summary>
		public int Length
		{
			get { return m_length; }
		}

		/// <summary>
		/// The buffer itself, not a copy; only its first Length bytes are data.
		/// </summary>
		public byte[] AsBytes
		{
			get { return m_data; }
		}
		#endregion

		#region Public Methods:
		/// <summary>
		/// Empties the array and puts the cursor at the start; the buffer is kept.
		/// </summary>
		public void Clear()
		{
			m_length = 0;
			m_position = 0;
		}

		public void Write(bool value) { WriteLittleEndian(value ? 1UL : 0UL, 1); }
		public void Write(byte value) { WriteLittleEndian(value, 1); }
		public void Write(ushort value) { WriteLittleEndian(value, 2); }
		public void Write(uint value) { WriteLittleEndian(value, 4); }
		public void Write(ulong value) { WriteLittleEndian(value, 8); }
		public void Write(sbyte value) { WriteLittleEndian((ulong)value, 1); }
		public void Write(short value) { WriteLittleEndian((ulong)value, 2); }
		public void Write(int value) { WriteLittleEndian((ulong)value, 4); }
		public void Write(long value) { WriteLittleEndian((ulong)value, 8); }

		/// <summary>
		/// Writes count bytes of src, from offset on, at the cursor.
		/// </summary>
		public void Write(byte[] src, int offset, int count)
		{
			if (count < 0 || offset < 0 || offset + count > src.Length)
			{
				throw new ArgumentOutOfRangeException("count");
			}
			Reserve(count);
			Buffer.BlockCopy(src, offset, m_data, m_position, count);
			Advance(count);
		}

		/// <summary>
		/// Copies count bytes from src's cursor to this one's and moves both cursors past them;
		/// throws when src has fewer than count bytes left.
		/// </summary>
		public void Write(FixedSerializedArray src, int count)
		{
			src.CheckRead(count);
			Write(src.m_data, src.m_position, count);
			src.m_position += count;
		}

		public bool ReadBoolean() { return ReadLittleEndian(1) != 0; }
		public byte ReadByte() { return (byte)ReadLittleEndian(1); }
		public ushort ReadUInt16() { return (ushort)ReadLittleEndian(2); }
		public uint ReadUInt32() { return (uint)ReadLittleEndian(4); }
		public ulong ReadUInt64() { return ReadLittleEndian(8); }
		public sbyte ReadSByte() { return (sbyte)ReadLittleEndian(1); }
		public short ReadInt16() { return (short)ReadLittleEndian(2); }
		public int ReadInt32() { return (int)ReadLittleEndian(4); }
		public long ReadInt64() { return (long)ReadLittleEndian(8); }
		#endregion

		#region Private Methods:
		/// <summary>
		/// Writes the low size bytes of value at the cursor, lowest byte first.
		/// </summary>
		private void WriteLittleEndian(ulong value, int size)
		{
			Reserve(size);
			for (int i = 0; i < size; i++)
			{
				m_data[m_position + i] = (byte)(value >> (8 * i));
			}
			Advance(size);
		}

		/// <summary>
		/// Reads size bytes at the cursor, lowest byte first.
		/// </summary>
		private ulong ReadLittleEndian(int size)
		{
			CheckRead(size);
			ulong value = 0;
			for (int i = 0; i < size; i++)
			{
				value |= (ulong)m_data[m_position + i] << (8 * i);
			}
			m_position += size;
			return value;
		}

		private void CheckRead(int count)
		{
			if (count < 0 || m_position + count > m_length)
			{
				throw new EndOfStreamException();
			}
		}

		/// <summary>
		/// Grows the buffer so count bytes fit at the cursor; the gap between Length and a cursor
		/// set past it reads as zeros.
		/// </summary>
		private void Reserve(int count)
		{
			int needed = m_position + count;
			if (needed > m_data.Length)
			{
				byte[] data = new byte[Math.Max(needed, m_data.Length * 2)];
				Buffer.BlockCopy(m_data, 0, data, 0, m_length);
				m_data = data;
			}
			if (m_position > m_length)
			{
				Array.Clear(m_data, m_length, m_position - m_length);
			}
		}

		private void Advance(int count)
		{
			m_position += count;
			if (m_position > m_length)
			{
				m_length = m_position;
			}
		}
		#endregion
	}
}
