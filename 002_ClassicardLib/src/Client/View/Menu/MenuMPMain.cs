using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo = BeltaRo;
using UnaBase = BeltaRo.Base;
using UnaInput = BeltaRo.Input;
using LibsGfx = Libs.Render;
using LibsUi = Libs.UI;
using LibsUiWidgets = Libs.UI.Widgets;
using LibsUiLegacy = Libs.UI.Legacy;
using LibsUiLegacyWidgets = Libs.UI.Legacy.OldWidgets;
using LibsForms = Libs.UI.Forms;
using LibsFormsWidgets = Libs.UI.Forms.Widgets;
using LibsNetFacade = Libs.Net.Concepts.Facade;
using LibsUiMisc = Libs.UI.Legacy.Misc;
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
	}
}
