/*
 * Menu that chooses what a quick match looks for. It lists an Any item, one item per rule set the
 * server info supports, and a session type item that cycles through four types and wraps at both
 * ends. Choosing a game item pushes a MenuMPQuickMatch with the selected network session type and
 * that rule set, or RuleSet.UNDEFINED for Any. The session type index is read from the menu
 * settings on construction and written back on close, under the same MenuSettingsId that
 * MenuMPMatchType uses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

using Libs.UI.Legacy;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy.Render;

using ClassicardLib.Client.Persistence;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using p = ClassicardLib.Properties.Strings;

using BeltaRo.Input;

namespace ClassicardLib.Client.View.Menu
{
	public class MenuMPQuickMatchType : ViewMenu
	{
		ISupportedRuleSets m_ruleSets = ClassicardLib.Client.Model.ServerInfo.GetSupportedRuleSets();

		MenuItem m_menuItemAny;

		MenuItem[] m_menuRuleSets;

		MenuItem m_menuItemSessionType;
		bool m_bClosed;

		int m_sessionTypeIdx;

		/// <summary>
		/// Parallel to g_serverSessionTypes: the caption and the network session type at the same
		/// index belong together, so both arrays need the same order and length.
		/// </summary>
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

		IMenuSettings m_menuSettings;

		/// <summary>
		/// The game to look for, Any or one of the supported games, and under it the session type
		/// (left and right change it), as last chosen.
		/// </summary>
		public MenuMPQuickMatchType(GameBaseServices baseServices)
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
			// The session type item comes last and has no caption until UpdateMenu sets one.
			m_menuItemSessionType = menu.AddMenuItem();
			MenuMgr.ActiveMenu(menu);
			UpdateMenu();
		}

		void UpdateMenu()
		{
			m_menuItemSessionType.Caption(p.TEXT_SESSIONTYPE + ": " + g_sessionTypes[m_sessionTypeIdx]);
		}

		/// <summary>
		/// A on a game starts the quick match for it; left, right or A change the session type.
		/// </summary>
		protected override bool OnMenuEvent(IViewMgr viewMgr, MenuList menu, MenuItem item, MenuEvent menuEvent)
		{
			if (item == m_menuItemSessionType)
			{
				// Left steps back; right and A step forward. Any other event on this item only
				// refreshes the caption.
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
				// IndexOf gives -1 for the Any item, which maps to RuleSet.UNDEFINED, a search for
				// any game.
				RuleSet ruleSet = idx >= 0 ? m_ruleSets[idx].RuleSet : RuleSet.UNDEFINED;
				viewMgr.Push(new MenuMPQuickMatch(m_baseServices, g_serverSessionTypes[m_sessionTypeIdx], ruleSet));
			}
			return false;
		}

		void PreviousSessionType()
		{
			m_sessionTypeIdx--;
			// From index 0, left wraps to 3, the last type.
			if (m_sessionTypeIdx < 0)
			{
				//wrap
				m_sessionTypeIdx = g_sessionTypes.Length - 1;
			}
		}

		void NextSessionType()
		{
			m_sessionTypeIdx++;
			// From index 3, right wraps to 0.
			if (m_sessionTypeIdx >= g_sessionTypes.Length)
			{
				//wrap
				m_sessionTypeIdx = 0;
			}
		}

		/// <summary>
		/// Saves the index when the menu closes, so the next opening shows the same session type.
		/// </summary>
		protected override void DoOnClose(IViewMgr viewMgr)
		{
			//Back button was pressed.
			if (m_menuSettings != null)
			{
				m_menuSettings.Set(MenuSettingsId.MenuMP_SessionTypeId, m_sessionTypeIdx);
			}
		}
	}
}
