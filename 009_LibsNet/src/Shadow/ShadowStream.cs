/*
 * Turns a replicated object's state, and the arguments of calls and events, into bytes and back.
 * ShadowWriter and ShadowReader carry a state field by field, untagged, so the reading side must
 * ask for the same types in the same order as the writing side. ShadowValues instead puts a
 * one-byte type code before each value, so the reader learns each value's kind from the bytes
 * themselves. On both sides a reference is an int id: the writer gets it from the idOf function
 * and the reader turns it back into an object through the resolver it is given.
 */
using System;
using System.IO;
using System.Text;

namespace Libs.Net.Shadow
{
	/// <summary>
	/// Writes an object's state into bytes, little-endian. A reference is written as the object
	/// id the server's replication gives it (0 for null), which also makes that object replicated.
	/// </summary>
	internal class ShadowWriter : IShadowWriter
	{
		private MemoryStream m_stream = new MemoryStream();
		private BinaryWriter m_writer;
		private Func<IShadowable, int> m_idOf;

		public ShadowWriter(Func<IShadowable, int> idOf)
		{
			m_writer = new BinaryWriter(m_stream, Encoding.UTF8);
			m_idOf = idOf;
		}

		public void Reset()
		{
			// Cuts the stream to zero bytes so one writer can take the next object's state.
			m_stream.SetLength(0);
		}

		public byte[] ToArray()
		{
			// Flushes first so that nothing the BinaryWriter still holds is left out of the array.
			m_writer.Flush();
			return m_stream.ToArray();
		}

		public void Write(bool value) { m_writer.Write(value); }
		public void Write(byte value) { m_writer.Write(value); }
		public void Write(short value) { m_writer.Write(value); }
		public void Write(int value) { m_writer.Write(value); }
		public void Write(long value) { m_writer.Write(value); }
		public void Write(float value) { m_writer.Write(value); }
		/// <summary>
		/// A null string is written as empty, so it reads back as "" and never as null.
		/// </summary>
		public void Write(string value) { m_writer.Write(value ?? string.Empty); }

		public void Write<T>(T value)
		{
			// An enum goes as its Int32 value. Any other T is treated as a reference: a value that
			// is not IShadowable is handed to idOf as null.
			if (typeof(T).IsEnum)
				m_writer.Write(Convert.ToInt32(value));
			else
				m_writer.Write(m_idOf((object)value as IShadowable));
		}
	}

	/// <summary>
	/// Reads what ShadowWriter wrote; object ids become the objects the resolver gives for them.
	/// </summary>
	internal class ShadowReader : IShadowReader
	{
		private BinaryReader m_reader;
		private Func<int, IShadowable> m_resolve;

		public ShadowReader(byte[] data, Func<int, IShadowable> resolve)
		{
			m_reader = new BinaryReader(new MemoryStream(data), Encoding.UTF8);
			m_resolve = resolve;
		}

		public void Read(out bool value) { value = m_reader.ReadBoolean(); }
		public void Read(out byte value) { value = m_reader.ReadByte(); }
		public void Read(out short value) { value = m_reader.ReadInt16(); }
		public void Read(out int value) { value = m_reader.ReadInt32(); }
		public void Read(out long value) { value = m_reader.ReadInt64(); }
		public void Read(out float value) { value = m_reader.ReadSingle(); }
		public void Read(out string value) { value = m_reader.ReadString(); }

		public void Read<T>(out T value)
		{
			// Every generic value takes four bytes. Id 0 gives null without asking the resolver;
			// any other id becomes whatever the resolver returns for it.
			int raw = m_reader.ReadInt32();
			if (typeof(T).IsEnum)
				value = (T)Enum.ToObject(typeof(T), raw);
			else
				value = (T)(object)(raw == 0 ? null : m_resolve(raw));
		}
	}

	/// <summary>
	/// The arguments of events and calls, each with a type code: the values the model passes
	/// (numbers, strings, enums as ints, references as object ids and arrays of these).
	/// </summary>
	internal static class ShadowValues
	{
		/// <summary>
		/// Each code's byte value is its place in this list, so reordering the codes or inserting
		/// one changes what both sides read.
		/// </summary>
		private enum Code : byte { Null, Bool, Byte, Short, Int, Long, Float, String, Enum, Reference, Array }

		public static void Write(BinaryWriter w, object value, Func<IShadowable, int> idOf)
		{
			if (value == null) { w.Write((byte)Code.Null); }
			else if (value is bool) { w.Write((byte)Code.Bool); w.Write((bool)value); }
			else if (value is byte) { w.Write((byte)Code.Byte); w.Write((byte)value); }
			else if (value is short) { w.Write((byte)Code.Short); w.Write((short)value); }
			else if (value is int) { w.Write((byte)Code.Int); w.Write((int)value); }
			else if (value is long) { w.Write((byte)Code.Long); w.Write((long)value); }
			else if (value is float) { w.Write((byte)Code.Float); w.Write((float)value); }
			else if (value is string) { w.Write((byte)Code.String); w.Write((string)value); }
			else if (value is Enum) { w.Write((byte)Code.Enum); w.Write(Convert.ToInt32(value)); }
			else if (value is IShadowable) { w.Write((byte)Code.Reference); w.Write(idOf((IShadowable)value)); }
			else if (value is Array)
			{
				Array array = (Array)value;
				// Writes the count, then each item with its own code, recursing for nested arrays.
				// For example, int[] {1, 2} takes 1 + 4 + 2 × (1 + 4) = 15 bytes.
				w.Write((byte)Code.Array);
				w.Write(array.Length);
				foreach (object item in array)
					Write(w, item, idOf);
			}
			else
			{
				// Anything else has no meaning on the other side.
				w.Write((byte)Code.Null);
			}
		}

		public static object Read(BinaryReader r, Func<int, IShadowable> resolve)
		{
			// Enums come back as plain ints and arrays as object[]; ProxyBase.ConvertTo turns them
			// into the parameter types. A Null code, or a byte outside the list, gives null and
			// reads nothing more.
			switch ((Code)r.ReadByte())
			{
				case Code.Bool: return r.ReadBoolean();
				case Code.Byte: return r.ReadByte();
				case Code.Short: return r.ReadInt16();
				case Code.Int: return r.ReadInt32();
				case Code.Long: return r.ReadInt64();
				case Code.Float: return r.ReadSingle();
				case Code.String: return r.ReadString();
				case Code.Enum: return r.ReadInt32();
				case Code.Reference:
					{
						int id = r.ReadInt32();
						// As in ShadowReader, id 0 stands for null.
						return id == 0 ? null : resolve(id);
					}
				case Code.Array:
					{
						object[] items = new object[r.ReadInt32()];
						for (int i = 0; i < items.Length; i++)
							items[i] = Read(r, resolve);
						return items;
					}
				default:
					return null;
			}
		}

		public static void WriteAll(BinaryWriter w, object[] values, Func<IShadowable, int> idOf)
		{
			// The count comes first, so ReadAll knows how many tagged values to read.
			w.Write(values.Length);
			foreach (object value in values)
				Write(w, value, idOf);
		}

		public static object[] ReadAll(BinaryReader r, Func<int, IShadowable> resolve)
		{
			object[] values = new object[r.ReadInt32()];
			for (int i = 0; i < values.Length; i++)
				values[i] = Read(r, resolve);
			return values;
		}
	}
}
