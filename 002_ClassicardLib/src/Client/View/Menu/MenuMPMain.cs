using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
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
		/// The three ways into a multiplayer game. Choosing one is not written yet (a later
		/// issue); B goes back.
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
	}
}
