using System.Collections.Generic;
using Lib.Storage.Persistent;

namespace Classicard.Tests.Lib
{
	/// <summary>
	/// A saved table of a number and a flag, written at the version it is given, in the way the
	/// game's stats tables are: through base. and reader.Read(ref ...).
	/// </summary>
	class TestTable : APersistent
	{
		public int Number;
		public bool Flag;
		public int Version;
		public int LoadedVersion = -1;
		public bool WritesFlag = true;
		public bool Throws;

		public TestTable(int id, int version)
			: base(id)
		{
			Version = version;
		}

		public override void SetToDefault()
		{
			Number = 0;
			Flag = false;
			base.SetToDefault();
		}

		public override void Serialize(IWriter writer, out int rVersion)
		{
			base.Serialize(writer, out rVersion);
			rVersion = Version;
			if (Throws)
				throw new System.InvalidOperationException();
			writer.Write(Number);
			if (WritesFlag)
				writer.Write(Flag);
		}

		public override void Deserialize(IReader reader, int version)
		{
			base.Deserialize(reader, version);
			LoadedVersion = version;
			reader.Read(ref Number);
			reader.Read(ref Flag);
		}
	}

	class TestRegistry : IPersistenceRegistry
	{
		List<APersistent> m_tables;

		public TestRegistry(params APersistent[] tables)
		{
			m_tables = new List<APersistent>(tables);
		}

		public int Count
		{
			get { return m_tables.Count; }
		}

		public APersistent this[int index]
		{
			get { return m_tables[index]; }
		}

		public T Get<T>() where T : class
		{
			foreach (APersistent table in m_tables)
			{
				if (table is T)
					return table as T;
			}
			return null;
		}
	}
}
