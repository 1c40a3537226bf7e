using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using BeltaRo = BeltaRo;
using UnaInput = BeltaRo.Input;
using LibsGfx = Libs.Render;
using LibsUi = Libs.UI;
using LibsUiLegacy = Libs.UI.Legacy;
using LibsUiLegacyWidgets = Libs.UI.Legacy.OldWidgets;
using LibsNetFacade = Libs.Net.Concepts.Facade;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Client.View.Menu
{
	// Shows the multiplayer menu where the
	// user can select internet play options
	// as well as usefull infos if he's not signed in
	// or there's no internet
	public class MenuMPMain : ViewMenu
	{
		private LibsUiLegacyWidgets.MenuItem m_menuItemQuickMatch;
		private LibsUiLegacyWidgets.MenuItem m_menuItemCustomMatch;
		private LibsUiLegacyWidgets.MenuItem m_menuItemCreateGame;

		/// <summary>
		/// The three ways into a multiplayer game; B goes back.
		/// </summary>
		public MenuMPMain(GameBaseServices baseServices)
			: base(baseServices)
		{
			LibsUiLegacyWidgets.MenuList menu = MenuMgr.AddMenu(string.Empty, true);
			m_menuItemQuickMatch = menu.AddMenuItem(ClassicardLib.Properties.Strings.TEXT_QUICKMATCH);
			m_menuItemCustomMatch = menu.AddMenuItem(ClassicardLib.Properties.Strings.TEXT_CUSTOMMATCH);
			m_menuItemCreateGame = menu.AddMenuItem(ClassicardLib.Properties.Strings.TEXT_CREATEGAME);
			MenuMgr.ActiveMenu(menu);
		}

		/// <returns>The controlling player's profile, or null when none is signed in.</returns>
		static SignedInGamer Profile
		{
			get { return Gamer.SignedInGamers[Libs.Util.InputConfig.ControllingPlayer]; }
		}

		/// <summary>
		/// True when the player is signed in to Live and may play online; without it only LAN
		/// games are open to him.
		/// </summary>
		static bool IsOnline
		{
			get { return Profile != null && Profile.IsSignedInToLive && Profile.Privileges.AllowOnlineSessions; }
		}

		/// <summary>
		/// A opens the chosen way; without a signed-in profile it opens the sign-in instead.
		/// </summary>
		protected override bool OnMenuEvent(LibsUiLegacy.IViewMgr viewMgr, LibsUiLegacyWidgets.MenuList menu, LibsUiLegacyWidgets.MenuItem item, LibsUiLegacyWidgets.MenuEvent menuEvent)
		{
			if (menuEvent != LibsUiLegacyWidgets.MenuEvent.OnMenuEvent)
			{
				return false;
			}
			if (Profile == null)
			{
				Guide.ShowSignIn(1, false);
				return true;
			}
			if (item == m_menuItemQuickMatch)
			{
				viewMgr.Push(new MenuMPQuickMatchType(m_baseServices));
			}
			else if (item == m_menuItemCustomMatch)
			{
				viewMgr.Push(new MenuMPMatchType(m_baseServices));
			}
			else if (item == m_menuItemCreateGame)
			{
				viewMgr.Push(new MenuMPCreate(m_baseServices, false));
			}
			return false;
		}

		/// <summary>
		/// The menu, and under it the hint when the player is not signed in or may not play online.
		/// </summary>
		public override void Draw()
		{
			base.Draw();
			if (IsOnline)
			{
				return;
			}
			SpriteBatch spriteBatch = m_baseServices.SpriteBatch;
			SpriteFont font = m_baseServices.TexMgr.FontSmall;
			Rectangle rect = GetMenuRect(MenuMgr.ActiveMenu());
			Vector2 pos = new Vector2(rect.X, rect.Bottom + font.LineSpacing);
			spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
			foreach (string line in new string[] { ClassicardLib.Properties.Strings.TEXT_MP_MSG1, ClassicardLib.Properties.Strings.TEXT_MP_MSG2, ClassicardLib.Properties.Strings.TEXT_MP_MSG3 })
			{
				spriteBatch.DrawString(font, line, pos, new Color(1.0f, 1.0f, 1.0f, ViewAlpha));
				pos.Y += font.LineSpacing;
			}
			spriteBatch.End();
		}
	}
}
