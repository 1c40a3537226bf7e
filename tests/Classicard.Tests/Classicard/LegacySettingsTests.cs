/*
 * Writes settings files in old formats into a temporary storage folder and checks how StorageMgr,
 * with DeserializeMgr, reads them into the options. The original bytes must survive as a copy
 * whose extension names the old version. The constructor points XNA_STORAGE_DIR at a new folder
 * and gets a device from the Guide, so the stub's container opens inside that folder. Each test
 * writes pad One's .sav file, then loads, saves and loads it again into a new registry.
 */
using System;
using System.IO;
using System.Text;
using Classicard.Storage;
using ClassicardLib.Client.Persistence;
using Libs.Storage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace Classicard.Tests.Classicard
{
	/// <summary>
	/// Settings files of the game's first versions, loaded as the program loads them: StorageMgr
	/// with the program's DeserializeMgr.
	/// </summary>
	public class LegacySettingsTests : IDisposable
	{
		/// <summary>
		/// This is the container's title name, which the stub makes a subfolder of XNA_STORAGE_DIR;
		/// FileOf and WriteSave depend on that layout.
		/// </summary>
		const string CONTAINER = "Classicard";

		string m_oldStorageDir;
		string m_dir;
		StorageDevice m_device;

		public LegacySettingsTests()
		{
			StandIn.Reset();
			StandIn.SetPurchased(true);
			// The old value is kept so that Dispose can restore it, because the variable applies
			// to the whole process.
			m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
			m_dir = Path.Combine(Path.GetTempPath(), "classicard-legacy-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_dir);

			IAsyncResult result = Guide.BeginShowStorageDeviceSelector(null, null);
			StandIn.BeginFrame();
			m_device = Guide.EndShowStorageDeviceSelector(result);
		}

		public void Dispose()
		{
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			if (Directory.Exists(m_dir))
				Directory.Delete(m_dir, true);
		}

		string FileOf(string extension)
		{
			// The file name is pad One's gamertag plus the extension, for example ".sav" for the
			// save or ".V2" for the kept version-2 copy.
			return Path.Combine(m_dir, CONTAINER, Gamer.SignedInGamers[PlayerIndex.One].Gamertag + extension);
		}

		void WriteSave(byte[] data)
		{
			// The folder may not exist yet, because the file is written before StorageMgr opens
			// the container.
			Directory.CreateDirectory(Path.Combine(m_dir, CONTAINER));
			File.WriteAllBytes(FileOf(".sav"), data);
		}

		/// <summary>
		/// Loads pad One's profile, saves it, and loads the saved file again into new tables.
		/// </summary>
		IGameOptions LoadSaveAndLoad()
		{
			PersistenceRegistry registry = new PersistenceRegistry();
			StorageMgr storage = new StorageMgr(registry, CONTAINER, null, new DeserializeMgr());
			storage.SetDevice(m_device);
			Assert.True(storage.Load(PlayerIndex.One));
			Assert.True(storage.Save(PlayerIndex.One));

			// A fresh registry makes the options come from the file that Save wrote, not from the
			// first load's tables.
			PersistenceRegistry loaded = new PersistenceRegistry();
			storage = new StorageMgr(loaded, CONTAINER, null, new DeserializeMgr());
			storage.SetDevice(m_device);
			Assert.True(storage.Load(PlayerIndex.One));
			return loaded.Get<IGameOptions>();
		}

		[Fact]
		public void XmlVersion1_IsUpgradedIntoTheOptions_AndKeptAsV1()
		{
			byte[] xml = Encoding.UTF8.GetBytes(
				"<?xml version=\"1.0\"?>\n<CardGameSettings>\n  <version>1</version>\n" +
				"  <bMusic>false</bMusic>\n  <bSoundFX>true</bSoundFX>\n</CardGameSettings>\n");
			WriteSave(xml);

			IGameOptions options = LoadSaveAndLoad();

			Assert.False(options.Music);
			Assert.True(options.SoundFX);
			// The version-1 XML has no such element, yet KeyRepeat is expected to be true.
			Assert.True(options.KeyRepeat);
			Assert.Equal(xml, File.ReadAllBytes(FileOf(".V1")));
		}

		[Theory]
		[InlineData(2)]
		[InlineData(3)]
		[InlineData(4)]
		public void BinaryFile_IsUpgradedIntoTheOptions_AndKeptAsVn(int version)
		{
			MemoryStream file = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(file);
			writer.Write(DeserializeSettings.HEADER_MAGIC);
			writer.Write(version);
			// These flags are read back as Music, SoundFX and KeyRepeat, in that order: true,
			// false, false.
			writer.Write(true);
			writer.Write(false);
			writer.Write(false);
			// Version 3 adds an int that is read as CardNumberBack, and version 4 adds one read as
			// CardNumberFront; older versions leave both at 0.
			if (version >= 3)
				writer.Write(4);
			if (version >= 4)
				writer.Write(1);
			writer.Flush();
			WriteSave(file.ToArray());

			IGameOptions options = LoadSaveAndLoad();

			Assert.True(options.Music);
			Assert.False(options.SoundFX);
			Assert.False(options.KeyRepeat);
			Assert.Equal(version >= 3 ? 4 : 0, options.CardNumberBack);
			Assert.Equal(version >= 4 ? 1 : 0, options.CardNumberFront);
			Assert.Equal(file.ToArray(), File.ReadAllBytes(FileOf(".V" + version)));
		}
	}
}
