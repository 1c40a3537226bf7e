using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

using Libs.UI.Legacy;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy.Render;

using ClassicardLib.Client.Model;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using p = ClassicardLib.Properties.Strings;

using BeltaRo.Input;

namespace ClassicardLib.Client.View.Menu
{
	public class MenuMPMatchType : ViewMenu
	{
		ISupportedRuleSets m_ruleSets = ServerInfo.GetSupportedRuleSets();

		MenuItem m_menuItemAny;

		MenuItem[] m_menuRuleSets;

		MenuItem m_menuItemSessionType;
		
		int m_sessionTypeIdx;

		static readonly string[] g_sessionTypes =
		{
			p.TEXT_NO_US,
			p.TEXT_US,
			p.TEXT_INTERNET_US,
			p.TEXT_RANKED_US,
		};

		static readonly NetworkSessionType[] g_serverSessionTypes =
		{
			NetworkSessionType.Local,
			NetworkSessionType.SystemLink,
			NetworkSessionType.PlayerMatch,
			NetworkSessionType.Ranked,
		};

		enum State
		{
			Menu,
			InSubMenu,
			Closing,
		}

		State m_state = State.Menu;

		IMenuSettings m_menuSettings;

		/// <summary>
		/// The game to list sessions of, Any or one of the supported games, and under it the
		/// session type (left and right change it), as last chosen.
		/// </summary>
		public MenuMPMatchType(GameBaseServices baseServices)
			: base(baseServices)
		{
			m_menuSettings = baseServices.StorageMgr.Get<IMenuSettings>();
			m_sessionTypeIdx = m_menuSettings.Get(MenuSettingsId.MenuMP_SessionTypeId, 0, g_sessionTypes.Length - 1,
				System.Array.IndexOf(g_serverSessionTypes, Config.DefaultSessionType));
			MenuList menu = MenuMgr.AddMenu(string.Empty, true);
			m_menuItemAny = menu.AddMenuItem(p.TEXT_ANY);
			m_menuRuleSets = new MenuItem[m_ruleSets.Count];
			for (int i = 0; i < m_menuRuleSets.Length; i++)
			{
				m_menuRuleSets[i] = menu.AddMenuItem(m_ruleSets[i].Name);
			}
			m_menuItemSessionType = menu.AddMenuItem();
			MenuMgr.ActiveMenu(menu);
			UpdateMenu();
		}

		void UpdateMenu()
		{
			m_menuItemSessionType.Caption(p.TEXT_SESSIONTYPE + ": " + g_sessionTypes[m_sessionTypeIdx]);
		}

		/// <summary>
		/// A on a game opens the list of its sessions; left, right or A change the session type.
		/// Nothing is taken while the list is still open.
		/// </summary>
		protected override bool OnMenuEvent(IViewMgr viewMgr, MenuList menu, MenuItem item, MenuEvent menuEvent)
		{
			if (m_state != State.Menu)
			{
				return true;
			}
			if (item == m_menuItemSessionType)
			{
				if (menuEvent == MenuEvent.EMenuEventLeft)
				{
					PreviousSessionType();
				}
				else if (menuEvent == MenuEvent.EMenuEventRight || menuEvent == MenuEvent.OnMenuEvent)
				{
					NextSessionType();
				}
				UpdateMenu();
			}
			else if (menuEvent == MenuEvent.OnMenuEvent)
			{
				int idx = System.Array.IndexOf(m_menuRuleSets, item);
				RuleSet ruleSet = idx >= 0 ? m_ruleSets[idx].RuleSet : RuleSet.UNDEFINED;
				viewMgr.Push(new MenuMPMatchBrowser(m_baseServices, g_serverSessionTypes[m_sessionTypeIdx], ruleSet));
				m_state = State.InSubMenu;
			}
			return false;
		}

		public override void OnEvent(ViewEvent viewEvent, bool b)
		{
			// While a submenu is open, the opened event signals the return from it;
			// only then does the menu leave the submenu state.
			if (m_state == State.InSubMenu && ViewEvent.ViewOpened == viewEvent)
			{
				if (b)
				{
					//Ok returning from closing the submenu, I can now safely go back to the menu
					m_state = State.Menu;
				}
			}

			// The base always gets the event, whatever the state.
			base.OnEvent(viewEvent, b);
		}

		void PreviousSessionType()
		{
			// Wraps from 0 to the last of the four session types.
			m_sessionTypeIdx--;
			if (m_sessionTypeIdx < 0)
			{
				//wrap
				m_sessionTypeIdx = g_sessionTypes.Length - 1;
			}
		}

		void NextSessionType()
		{
			// Wraps past the last entry back to 0.
			m_sessionTypeIdx++;
			if (m_sessionTypeIdx >= g_sessionTypes.Length)
			{
				//wrap
				m_sessionTypeIdx = 0;
			}
		}

		protected override void DoOnClose(IViewMgr viewMgr)
		{
			//Back button was pressed.
			if (m_menuSettings != null)
			{
				// The index is saved only when settings exist.
				m_menuSettings.Set(MenuSettingsId.MenuMP_SessionTypeId, m_sessionTypeIdx);
			}
		}
	}
}
