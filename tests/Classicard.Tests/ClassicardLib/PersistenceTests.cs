/*
 * Round-trips the game's saved tables (options, statistics, awards, menu settings) through
 * StorageMgr and a real save file, and checks in memory how rule events feed statistics and
 * awards. Each test gets its own temporary storage directory, published through the
 * XNA_STORAGE_DIR environment variable, and a device picked through the Guide selector in the
 * constructor; Dispose puts the variable back and deletes the directory. Load builds a fresh
 * PersistenceRegistry on every call, so a second Load after Save reads everything back from disk
 * rather than from memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Client.View;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using Lib.Storage.DB;
using Libs.Storage;
using Libs.Util.Rumble;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	public class PersistenceTests : IDisposable
	{
		/// <summary>
		/// Name of the storage container; the save file lands in a folder of this name under m_dir,
		/// which SaveFile relies on.
		/// </summary>
		const string CONTAINER = "Classicard";

		/// <summary>
		/// Value of XNA_STORAGE_DIR before the test, restored by Dispose so later tests don't point
		/// at a deleted directory.
		/// </summary>
		string m_oldStorageDir;
		string m_dir;
		StorageDevice m_device;

		public PersistenceTests()
		{
			StandIn.Reset();
			m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
			// A GUID in the folder name keeps each test instance's files apart from those of any
			// other run.
			m_dir = Path.Combine(Path.GetTempPath(), "classicard-persistence-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_dir);

			// The selector is begun, one StandIn frame is begun, and only then is the selector
			// ended; m_device is the device that every Load in this class hands to its StorageMgr.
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

		/// <summary>
		/// Loads pad One's profile into new tables, as the menu does when a device is chosen.
		/// </summary>
		PersistenceRegistry Load(out StorageMgr storage)
		{
			PersistenceRegistry registry = new PersistenceRegistry();
			storage = new StorageMgr(registry, CONTAINER, null, null);
			storage.SetDevice(m_device);
			// Load must succeed even when no save file exists yet, as on the first call in each
			// test.
			Assert.True(storage.Load(PlayerIndex.One));
			return registry;
		}

		string SaveFile()
		{
			// Rebuilds the save file's path from the container name and pad One's gamertag, so a
			// test can damage the file on disk.
			return Path.Combine(m_dir, CONTAINER, Gamer.SignedInGamers[PlayerIndex.One].Gamertag + ".sav");
		}

		[Fact]
		public void Tables_AreSavedAndLoadedBack()
		{
			StandIn.SetPurchased(true);
			StorageMgr storage;
			PersistenceRegistry registry = Load(out storage);
			IGameOptions options = registry.Get<IGameOptions>();
			options.Music = false;
			options.Background = TextureBGtype.Blue;
			options.Rumble = GameOptionRumbleSetting.Low;
			options.IngameZoom = 500;
			// With true then false as the last two arguments, the checks below read this back as a
			// multiplayer win: MPWins rises, not SPWins.
			AStatsBase.AddRuleEvent(registry, RuleSet.Hearts, RuleEvent.WIN, true, false);
			AStatsBase.AddRuleEvent(registry, RuleSet.Hearts, RuleEventHearts.SHOOT_THE_MOON, true, false);
			registry.Get<AwardsBase>().Add(AwardsCollection.GENERAL_THE_CAKE_IS_REAL);
			registry.Get<IMenuSettings>().Set(MenuSettingsId.MenuMP_SessionTypeId, 2);
			Assert.True(storage.Save(PlayerIndex.One));

			// A fresh registry, so the checks below see only what was written to the file and read
			// back from it.
			PersistenceRegistry loaded = Load(out storage);

			IGameOptions loadedOptions = loaded.Get<IGameOptions>();
			Assert.False(loadedOptions.Music);
			Assert.Equal(TextureBGtype.Blue, loadedOptions.Background);
			Assert.Equal(GameOptionRumbleSetting.Low, loadedOptions.Rumble);
			Assert.Equal(500, loadedOptions.IngameZoom);
			Assert.Equal(1, loaded.Get<IStatsGeneral>().MPWins);
			Assert.Equal(1, loaded.Get<IStatsGameHearts>().MPWins);
			Assert.Equal(1, loaded.Get<IStatsGameHearts>().ShootTheMoon);
			Assert.True(loaded.Get<IAwardsInfo>().IsUnlocked(AwardsCollection.GENERAL_THE_CAKE_IS_REAL));
			Assert.Equal(2, loaded.Get<IMenuSettings>().Get(MenuSettingsId.MenuMP_SessionTypeId, 0, 3, 0));
		}

		[Fact]
		public void DamagedFile_GivesDefaults()
		{
			StandIn.SetPurchased(true);
			StorageMgr storage;
			PersistenceRegistry registry = Load(out storage);
			registry.Get<IGameOptions>().Music = false;
			AStatsBase.AddRuleEvent(registry, RuleSet.Hearts, RuleEvent.WIN, true, true);
			Assert.True(storage.Save(PlayerIndex.One));
			// The header stays; the tables after it are overwritten.
			byte[] data = File.ReadAllBytes(SaveFile());
			// The first 16 bytes are the header (eight of magic, a four-byte version and a
			// four-byte table count), so filling the rest with 0xFF keeps the header valid while
			// spoiling every table record.
			for (int i = 16; i < data.Length; ++i)
				data[i] = 0xFF;
			File.WriteAllBytes(SaveFile(), data);

			PersistenceRegistry loaded = Load(out storage);

			// Defaults after the damaged load: music is on again and there are no Hearts wins,
			// though both were changed before the save.
			Assert.True(loaded.Get<IGameOptions>().Music);
			Assert.Equal(0, loaded.Get<IStatsGameHearts>().Wins);
		}

		[Fact]
		public void WinOfTheLocalPlayerInSinglePlayerHearts_AddsToGeneralAndHeartsStats()
		{
			PersistenceRegistry registry = new PersistenceRegistry();

			// The local win counts once in the single-player statistics; the second call, with the
			// third argument false, changes nothing.
			AStatsBase.AddRuleEvent(registry, RuleSet.Hearts, RuleEvent.WIN, true, true);
			AStatsBase.AddRuleEvent(registry, RuleSet.Hearts, RuleEvent.WIN, false, true);

			Assert.Equal(1, registry.Get<IStatsGeneral>().SPWins);
			Assert.Equal(1, registry.Get<IStatsGameHearts>().SPWins);
			Assert.Equal(0, registry.Get<IStatsGameHearts>().MPWins);
			Assert.Equal(0, registry.Get<IStatsGameSpades>().Wins);
		}

		[Fact]
		public void Award_UnlocksOnceWhenItsStatisticReachesItsThreshold()
		{
			PersistenceRegistry registry = new PersistenceRegistry();
			List<int> obtained = new List<int>();
			registry.Get<IAwards>().OnAwardObtained += delegate(int awardId) { obtained.Add(awardId); };

			// Adds one win fewer than the WINS_NOVICE threshold: with a threshold of 5, four wins
			// leave the award locked, the fifth unlocks it, and the sixth must not raise
			// OnAwardObtained again.
			for (int i = 1; i < AwardsCollection.WINS_NOVICE; ++i)
				AStatsBase.AddRuleEvent(registry, RuleSet.Hearts, RuleEvent.WIN, true, true);
			Assert.False(registry.Get<IAwardsInfo>().IsUnlocked(AwardsCollection.HEARTS_NOVICE));

			AStatsBase.AddRuleEvent(registry, RuleSet.Hearts, RuleEvent.WIN, true, true);
			AStatsBase.AddRuleEvent(registry, RuleSet.Hearts, RuleEvent.WIN, true, true);

			Assert.True(registry.Get<IAwardsInfo>().IsUnlocked(AwardsCollection.HEARTS_NOVICE));
			// The handler must have seen this award raised exactly once, despite the extra win
			// past the threshold.
			Assert.Single(obtained, AwardsCollection.HEARTS_NOVICE);
		}
	}
}
