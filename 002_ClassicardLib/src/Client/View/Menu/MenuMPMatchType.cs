using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

using Libs.Audio.Concepts;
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
