/*
 * Drives SaveDialog and DlgReconnectController through ViewTestBed, whose Services hold the
 * StorageMgr and table used here. A bought save writes the .sav for pad One, and a separate
 * StorageMgr reads it back to check. In trial the dialog closes and no file appears. Unplugging
 * pad One pushes a message view that only plugging it back in removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Classicard.Tests.Lib;
using Libs.Storage;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Dialogs;
using Libs.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace Classicard.Tests.LibsUILegacy
{
	public class DialogTests : IDisposable
	{
		ViewTestBed m_bed = new ViewTestBed();

		public void Dispose()
		{
			m_bed.Dispose();
		}

		StorageDevice SelectDevice()
		{
			IAsyncResult result = Guide.BeginShowStorageDeviceSelector(null, null);
			StandIn.BeginFrame();
			return Guide.EndShowStorageDeviceSelector(result);
		}

		string SaveFile
		{
			// The .sav path inside the test bed's storage folder, named after pad One's gamertag.
			get { return Path.Combine(m_bed.StorageDir, "Saves", Gamer.SignedInGamers[PlayerIndex.One].Gamertag + ".sav"); }
		}

		[Fact]
		public void SaveDialog_Bought_SavesTheControllingPlayersProfile_AndCloses()
		{
			StandIn.SetPurchased(true);
			StorageDevice device = SelectDevice();
			StorageMgr storage = m_bed.Services.StorageMgr;
			storage.SetDevice(device);
			// The profile is loaded before the table changes, so the dialog saves a loaded
			// profile.
			Assert.True(storage.Load(PlayerIndex.One));
			m_bed.Table.Number = 42;

			m_bed.Push(new SaveDialog<ViewBaseServices>(m_bed.Services));
			m_bed.Settle();

			Assert.Equal(0, m_bed.ViewMgr.Count);
			Assert.True(File.Exists(SaveFile));
			TestTable reread = new TestTable(1, 1);
			// A fresh table and registry, so the value read back cannot come from m_bed.Table.
			StorageMgr rereader = new StorageMgr(new TestRegistry(reread), "Saves", "", null);
			rereader.SetDevice(device);
			Assert.True(rereader.Load(PlayerIndex.One));
			Assert.Equal(42, reread.Number);
		}

		[Fact]
		public void SaveDialog_InTrial_ClosesWithoutSaving()
		{
			// Without SetPurchased(true), the game stays unbought here.
			m_bed.Services.StorageMgr.SetDevice(SelectDevice());

			m_bed.Push(new SaveDialog<ViewBaseServices>(m_bed.Services));
			m_bed.Settle();

			Assert.Equal(0, m_bed.ViewMgr.Count);
			Assert.False(File.Exists(SaveFile));
		}

		[Fact]
		public void DlgReconnectController_ShownWhilePadOneIsOut_ClosedWhenItReturns()
		{
			List<string> log = new List<string>();
			LogView game = new LogView("game", log);
			// Pad One is made the controlling player, so unplugging it matters.
			InputConfig.SYS_SetControllingPlayer(PlayerIndex.One);
			m_bed.Push(game);
			m_bed.Settle();

			StandIn.SetConnected(PlayerIndex.One, false);
			m_bed.Settle();
			// The message view is pushed above the game view, making two views.
			Assert.Equal(2, m_bed.ViewMgr.Count);
			Assert.Contains("MESSAGE", m_bed.Screen);
			m_bed.Play("A"); // buttons do not dismiss it
			Assert.Equal(2, m_bed.ViewMgr.Count);

			StandIn.SetConnected(PlayerIndex.One, true);
			m_bed.Settle();
			Assert.Equal(1, m_bed.ViewMgr.Count);
			Assert.DoesNotContain("MESSAGE", m_bed.Screen);
			// The game view loses focus while the message is up and gets it back afterwards.
			Assert.Equal(new[] { "game Focus True", "game Focus False", "game Focus True" }, log);
		}
	}
}
