/*
 * Checks PersistenceMgr's byte format directly with TestTable records. GetData writes a 16-byte
 * header of magic, version and table count, followed by one record per table. SetData matches
 * records to registered tables by id and gives every table its defaults when the header or the
 * data is damaged. Save fills each table with 10 plus its id and a true flag before writing, while
 * Loaded starts tables at 5 and true, so a successful load shows as 10 plus the id and a reset as
 * 0.
 */
using System;
using BeltaRo.Container;
using Lib.Storage.Persistent;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.Lib
{
	public class PersistenceMgrTests : IDisposable
	{
		public PersistenceMgrTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		static byte[] Save(params APersistent[] tables)
		{
			// The values are set after the manager is built but before GetData, which reads them
			// at that point.
			PersistenceMgr mgr = new PersistenceMgr(new TestRegistry(tables));
			foreach (APersistent table in tables)
			{
				TestTable testTable = table as TestTable;
				testTable.Number = 10 + testTable.Id;
				testTable.Flag = true;
			}
			FixedSerializedArray data = mgr.GetData();
			byte[] bytes = new byte[data.Length];
			// Only data.Length bytes are copied out of AsBytes, so the result ends with the last
			// record.
			Array.Copy(data.AsBytes, bytes, data.Length);
			return bytes;
		}

		/// <summary>
		/// Tables holding values that are not their defaults, so a reset shows.
		/// </summary>
		static TestTable Loaded(int id)
		{
			TestTable table = new TestTable(id, 1);
			table.Number = 5;
			table.Flag = true;
			return table;
		}

		[Fact]
		public void Header_IsMagicVersionAndCount_AndOnlyVersionsOneAndTwoLoad()
		{
			byte[] bytes = Save(new TestTable(1, 1), new TestTable(2, 1));

			// The magic is little-endian 0x544D6772544D6772, then the version 2 and the table count.
			Assert.Equal(new byte[] { 0x72, 0x67, 0x4D, 0x54, 0x72, 0x67, 0x4D, 0x54, 2, 0, 0, 0, 2, 0, 0, 0 }, bytes[0..16]);

			TestTable table = Loaded(1);
			PersistenceMgr mgr = new PersistenceMgr(new TestRegistry(table));
			Assert.True(mgr.IsCorrectHeader(bytes, bytes.Length));
			// Offset 8 holds the version; version 1 still loads and is reported as 1.
			bytes[8] = 1;
			mgr.SetData(bytes, bytes.Length, "p");
			Assert.Equal(1, mgr.LastLoadedVersion);
			Assert.Equal(11, table.Number);

			// Version 3 is refused and the table falls back to its default of 0.
			bytes[8] = 3;
			mgr.SetData(bytes, bytes.Length, "p");
			Assert.Equal(0, table.Number);

			bytes[8] = 2;
			bytes[0] ^= 0xFF;
			Assert.False(mgr.IsCorrectHeader(bytes, bytes.Length));
			// Seven bytes are too few to hold the header.
			Assert.False(mgr.IsCorrectHeader(bytes, 7));
			// Set back to 5 so the 0 below shows that the damaged magic caused a reset.
			table.Number = 5;
			mgr.SetData(bytes, bytes.Length, "p");
			Assert.Equal(0, table.Number);
		}

		[Fact]
		public void SetData_FindsTablesById_GivesTheirVersion_AndSkipsUnknownIds()
		{
			// Table 9 has no match in the loading registry, so its record is skipped; tables 1 and
			// 2 are found even though they are registered in another order, and they receive the
			// versions they were saved with.
			byte[] bytes = Save(new TestTable(1, 3), new TestTable(9, 1), new TestTable(2, 5));

			TestTable two = Loaded(2);
			TestTable one = Loaded(1);
			PersistenceMgr mgr = new PersistenceMgr(new TestRegistry(two, one));
			mgr.SetData(bytes, bytes.Length, "p");

			Assert.Equal(11, one.Number);
			Assert.Equal(3, one.LoadedVersion);
			Assert.Equal(12, two.Number);
			Assert.True(two.Flag);
			Assert.Equal(5, two.LoadedVersion);
			Assert.Equal("p", mgr.ProfileName);
		}

		[Fact]
		public void DamagedData_GivesDefaults_OfEveryTable_OrOfTheOneTableWhoseRecordIsShort()
		{
			byte[] bytes = Save(new TestTable(1, 1), new TestTable(2, 1));
			TestTable one = Loaded(1);
			TestTable two = Loaded(2);
			PersistenceMgr mgr = new PersistenceMgr(new TestRegistry(one, two));
			// Cut inside the last record's id, version and length (12 bytes before its 5).
			mgr.SetData(bytes, bytes.Length - 11, "p");
			Assert.Equal(0, one.Number);
			Assert.Equal(0, two.Number);

			// A table that writes no flag leaves a short record; only that table falls back to
			// defaults, and the next record still loads.
			TestTable shortOne = new TestTable(1, 1);
			shortOne.WritesFlag = false;
			bytes = Save(shortOne, new TestTable(2, 1));
			one.Number = 5;
			mgr.SetData(bytes, bytes.Length, "p");
			Assert.Equal(0, one.Number);
			Assert.False(one.Flag);
			Assert.Equal(12, two.Number);
		}

		[Fact]
		public void TableThatFailsToSerialize_IsLeftOut_AndTheCountHoldsTheRecordsWritten()
		{
			TestTable failing = new TestTable(1, 1);
			failing.Throws = true;
			byte[] bytes = Save(failing, new TestTable(2, 1));
			// Bytes 12 to 15 hold the count: one, because only the second table's record was
			// written.
			Assert.Equal(new byte[] { 1, 0, 0, 0 }, bytes[12..16]);

			TestTable one = Loaded(1);
			TestTable two = Loaded(2);
			PersistenceMgr mgr = new PersistenceMgr(new TestRegistry(one, two));
			mgr.SetData(bytes, bytes.Length, "p");
			// Table 1 had no record to load, and its LoadedVersion reads -1.
			Assert.Equal(-1, one.LoadedVersion);
			Assert.Equal(12, two.Number);
		}
	}
}
