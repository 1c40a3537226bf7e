using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

using Libs.Audio.Concepts;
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

		static readonly string[] g_sessionTypes =
		{
			p.TEXT_NO_US,
			p.TEXT_US,
			p.TEXT_INTERNET_US,
			p.TEXT_RANKED_US,
		};

		/// <summary>
		/// Indexed in parallel with g_sessionTypes; both arrays must keep the same length and
		/// order.
		/// </summary>
		static readonly NetworkSessionType[] g_serverSessionTypes =
		{
			NetworkSessionType.Local,
			NetworkSessionType.SystemLink,
			NetworkSessionType.PlayerMatch,
			NetworkSessionType.Ranked,
		};

		IMenuSettings m_menuSettings;

		/// <summary>
		/// Steps back with wrap-around: from 0 it goes to the last index, 3.
		/// </summary>
		void PreviousSessionType()
		{
			m_sessionTypeIdx--;
			if (m_sessionTypeIdx < 0)
			{
				//wrap
				m_sessionTypeIdx = g_sessionTypes.Length - 1;
			}
		}

		/// <summary>
		/// Steps forward with wrap-around: from 3 it goes back to 0.
		/// </summary>
		void NextSessionType()
		{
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
				// The chosen index is stored so the menu can reopen on the same session type.
				m_menuSettings.Set(MenuSettingsId.MenuMP_SessionTypeId, m_sessionTypeIdx);
			}
		}
	}
}
