/*
 * Checks how StorageMgr saves and loads one persisted table for pad One's profile, using files in
 * a temporary storage folder. Each test gets a fresh folder through XNA_STORAGE_DIR, plus a device
 * picked in the constructor. MakeStorage builds a new StorageMgr on every call, so SaveNumber and
 * LoadNumber share nothing but the files on disk. The tests fix the .tmp, .sav and .old file
 * names, require .old to win over .sav on load, and require that an unbought game neither reads
 * nor writes.
 */
using System;
using System.IO;
using Libs.Storage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace Classicard.Tests.Lib
{
	public class StorageMgrTests : IDisposable
	{
		/// <summary>
		/// Folder under m_dir that holds the gamertag-named save files, as FileOf builds their
		/// paths.
		/// </summary>
		const string CONTAINER = "Saves";

		string m_oldStorageDir;
		string m_dir;
		StorageDevice m_device;

		public StorageMgrTests()
		{
			StandIn.Reset();
			// The old value is kept so Dispose can put it back, because environment variables are
			// shared by the whole process.
			m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
			// A new GUID-named folder for each test, so no test sees another test's saves.
			m_dir = Path.Combine(Path.GetTempPath(), "classicard-storage-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_dir);

			// The device is picked once per test: the selector is begun, one StandIn frame runs,
			// and only then is the selector ended.
			IAsyncResult result = Guide.BeginShowStorageDeviceSelector(null, null);
			StandIn.BeginFrame();
			m_device = Guide.EndShowStorageDeviceSelector(result);
		}

		public void Dispose()
		{
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			// The folder exists only if some test step wrote to it.
			if (Directory.Exists(m_dir))
				Directory.Delete(m_dir, true);
		}

		StorageMgr MakeStorage(TestTable table)
		{
			StorageMgr storage = new StorageMgr(new TestRegistry(table), CONTAINER, "", null);
			storage.SetDevice(m_device);
			return storage;
		}

		string FileOf(string extension)
		{
			// For example, a gamertag followed by ".sav" inside the Saves folder.
			return Path.Combine(m_dir, CONTAINER, Gamer.SignedInGamers[PlayerIndex.One].Gamertag + extension);
		}

		/// <summary>
		/// Saves a number for pad One's profile, as the bought game does.
		/// </summary>
		void SaveNumber(int number)
		{
			TestTable table = new TestTable(1, 1);
			StorageMgr storage = MakeStorage(table);
			// A load comes first, and it must succeed even when no save file exists yet.
			Assert.True(storage.Load(PlayerIndex.One));
			table.Number = number;
			Assert.True(storage.Save(PlayerIndex.One));
		}

		int LoadNumber()
		{
			TestTable table = new TestTable(1, 1);
			// Starts at -1, so a loaded value of 42, 1, 2 or 7 can only come from a save that was
			// really read.
			table.Number = -1;
			Assert.True(MakeStorage(table).Load(PlayerIndex.One));
			return table.Number;
		}

		[Fact]
		public void Save_WritesTmpThenRenamesItToSav_AndLoadReadsItBack()
		{
			StandIn.SetPurchased(true);
			Directory.CreateDirectory(Path.Combine(m_dir, CONTAINER));
			// A leftover .tmp holding junk bytes must not survive the save.
			File.WriteAllBytes(FileOf(".tmp"), new byte[] { 1, 2, 3 });

			SaveNumber(42);

			Assert.True(File.Exists(FileOf(".sav")));
			Assert.False(File.Exists(FileOf(".tmp")));
			Assert.False(File.Exists(FileOf(".old")));
			Assert.Equal(42, LoadNumber());
		}

		[Fact]
		public void Load_ReadsOldBeforeSav()
		{
			StandIn.SetPurchased(true);
			SaveNumber(1);
			byte[] first = File.ReadAllBytes(FileOf(".sav"));
			SaveNumber(2);
			// A save that stopped after moving .sav to .old leaves both.
			File.WriteAllBytes(FileOf(".old"), first);

			// Here .old holds 1 and .sav holds 2, so getting 1 back shows .old is read first.
			Assert.Equal(1, LoadNumber());
		}

		[Fact]
		public void Trial_NeitherLoadsNorSaves()
		{
			StandIn.SetPurchased(true);
			SaveNumber(42);
			byte[] saved = File.ReadAllBytes(FileOf(".sav"));

			StandIn.SetPurchased(false);
			// In trial, the saved 42 is not loaded.
			Assert.NotEqual(42, LoadNumber());
			SaveNumber(7);

			// The save of 7 in trial left the bytes of .sav unchanged.
			Assert.Equal(saved, File.ReadAllBytes(FileOf(".sav")));
		}
	}
}
