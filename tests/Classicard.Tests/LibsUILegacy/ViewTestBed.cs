using System;
using System.Collections.Generic;
using System.IO;
using Classicard.Tests.Lib;
using Libs.Audio;
using Libs.Storage;
using Libs.UI;
using Libs.UI.Legacy;
using Libs.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Classicard.Tests.LibsUILegacy
{
	/// <summary>
	/// The UI textures and fonts, from the test project's Content/LibsUILegacy folder.
	/// </summary>
	class TestTextureManager : ITextureManager
	{
		Texture2D m_blank;
		SpriteFont m_font;

		public TestTextureManager(ContentManager content)
		{
			m_blank = content.Load<Texture2D>("Blank");
			m_font = content.Load<SpriteFont>("Font");
		}

		public Texture2D MenuBackground { get { return m_blank; } }
		public Texture2D MenuArrow { get { return m_blank; } }
		public Texture2D ControllerButton(ButtonTexture btn) { return m_blank; }
		public SpriteFont Font { get { return m_font; } }
		public SpriteFont FontSmall { get { return m_font; } }
		public SpriteFont FontBig { get { return m_font; } }
	}

	/// <summary>
	/// Notes the menu sounds asked for; they map to no cue.
	/// </summary>
	class TestSoundManager : ISoundManager
	{
		public List<MenuSound> Sounds = new List<MenuSound>();
		AudioMgr m_audioMgr = new AudioMgr();

		public int GetMenuSound(MenuSound sound)
		{
			Sounds.Add(sound);
			return AudioMgr.m_invalidID;
		}

		public AudioMgr AudioMgr { get { return m_audioMgr; } }
	}

	/// <summary>
	/// Menus at (100, 100), two-frame fades, controllers watched, no key repeat.
	/// </summary>
	class TestMenuConfig : IMenuConfig
	{
		public bool DefaultForceCenterMenuX { get { return false; } }
		public bool DefaultForceCenterMenuY { get { return false; } }
		public Point DefaultMenuOffset { get { return new Point(100, 100); } }
		public int MenuTransitionSteps { get { return 2; } }
		public bool MonitorControllers { get { return true; } }
		public bool KeyRepeat { get { return false; } }
	}

	/// <summary>
	/// A view manager on real services over the stand-in: a 1280x720 device, the test content,
	/// a StorageMgr of one table, storage and session folders of its own. Frames runs the
	/// manager as Game1 does and records the screen text.
	/// </summary>
	class ViewTestBed : IDisposable
	{
		public ViewBaseServices Services;
		public ViewMgr<ViewBaseServices> ViewMgr;
		public TestSoundManager Sounds = new TestSoundManager();
		public TestTable Table = new TestTable(1, 1);
		public string StorageDir = Path.Combine(Path.GetTempPath(), "classicard-ui-storage-" + Guid.NewGuid().ToString("N"));
		string m_netDir = Path.Combine(Path.GetTempPath(), "classicard-ui-sessions-" + Guid.NewGuid().ToString("N"));
		string m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
		string m_oldNetDir = Environment.GetEnvironmentVariable("XNA_NET_DIR");

		public ViewTestBed()
		{
			StandIn.Reset();
			// Pad One was the last to control the game (the serial number is its gamer's), and
			// none controls it now.
			InputConfig.SYS_SetControllingPlayer(PlayerIndex.One);
			InputConfig.SYS_ClearControllingPlayer();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", StorageDir);
			Environment.SetEnvironmentVariable("XNA_NET_DIR", m_netDir);
			GraphicsDevice device = StandIn.CreateDevice(1280, 720);
			ContentManager content = new ContentManager(null, Path.Combine(AppContext.BaseDirectory, "Content", "LibsUILegacy"));
			StorageMgr storage = new StorageMgr(new TestRegistry(Table), "Saves", "", null);
			Services = new ViewBaseServices(device, content, null, storage, new GameServiceContainer(),
				new TestTextureManager(content), Sounds, new TestMenuConfig());
			ViewMgr = new ViewMgr<ViewBaseServices>(Services);
		}

		public void Dispose()
		{
			ViewMgr.CloseAll();
			InputConfig.SYS_ClearControllingPlayer();
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			Environment.SetEnvironmentVariable("XNA_NET_DIR", m_oldNetDir);
			foreach (string dir in new[] { StorageDir, m_netDir })
			{
				if (Directory.Exists(dir))
					Directory.Delete(dir, true);
			}
		}

		public IList<string> Screen { get { return StandIn.ScreenText; } }

		public void Push(IView view)
		{
			ViewMgr.SecurePush(view);
		}

		public void Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				StandIn.BeginFrame();
				ViewMgr.Update();
				StandIn.BeginDraw();
				ViewMgr.Draw();
				StandIn.EndDraw();
			}
		}

		/// <summary>
		/// Plays the input lines to their end, then lets the views settle.
		/// </summary>
		public void Play(params string[] lines)
		{
			StandIn.Input(lines);
			while (StandIn.InputPending)
				Frames(1);
			Settle();
		}

		/// <summary>
		/// Enough frames for a fade out and in between two views (about fifteen).
		/// </summary>
		public void Settle()
		{
			Frames(30);
		}
	}
}
