using Libs.Render;
using BeltaRo.Constants;
using Libs.Audio.Sound.Plain;
using Libs.Net;
using Microsoft.Xna.Framework;
using Libs.Util;
using Microsoft.Xna.Framework.Net;
using ClassicardLib.Shared.Model;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Facade.Model;
using Libs.UI.Legacy;
using Libs.UI.Legacy.OldWidgets;
using BeltaRo.Render;

namespace ClassicardLib.Client.View.Menu
{
    /// <summary>
    /// Multiplayer session setup menu; every option index wraps around at both ends.
    /// </summary>
    public class MenuMPCreate : ViewMenu
    {
	    private const float BLACK_BAR_ALPHA = 0.8f;
	    private const float BLACK_BAR_TEXT_APLHA = 0.0f;
	    private const int FONT_YDOWN_ADJUST = 3;
	    private const int BUTTON_SIZE = 40;
        private const int MAX_PRIVATE_SEATS = 3;
        private const int MAX_VARIANTS = 30;

	    private string[] m_gameTypes;
        private static readonly string[] g_sessionTypes;
        private static readonly string[] g_responseLimit;
        private static readonly int[] g_responseTimeLimit;
	    private const int ResponseTimeLimitDefault = 3;
	    private int m_responseLimitIdx;
        private static readonly NetworkSessionType[] g_serverSessionTypes;

	    private ISupportedRuleSets m_ruleSets;

	    private bool m_bSinglePlayer;
	    private MenuItem m_menuItemGameType;
	    private MenuItem m_menuItemGameVariant;
	    private MenuItem m_menuItemPrivateSeats;
	    private MenuItem m_menuItemResponseTimeLimit;
	    private MenuItem m_menuItemSessionType;
	    private MenuItem m_menuItemLaunchServer;
	    private MenuItem m_menuItemRules;

        private int m_gameTypeIdx;
        private int m_numPrivateSeats;
        private int m_sessionTypeIdx;
	    private ServerConfig m_serverConfig;
        private IMenuSettings m_menuSettings;
	    private BlackBar m_blackBar;
	    
        /// <summary>
        /// Steps back from the first entry to the last, so the index stays within m_gameTypes.
        /// </summary>
        private void PreviousGameType()
        {
            m_gameTypeIdx--;
            if (m_gameTypeIdx < 0)
            {
                m_gameTypeIdx = m_gameTypes.Length - 1;
            }
        }

        private void NextGameType()
        {
            m_gameTypeIdx++;
            if (m_gameTypeIdx >= m_gameTypes.Length)
            {
                m_gameTypeIdx = 0;
            }
        }

        /// <summary>
        /// Cycles 0, 1, 2, 3 and then back to 0, where 3 is MAX_PRIVATE_SEATS.
        /// </summary>
        private void IncNumPrivateSeats()
        {
            m_numPrivateSeats++;
            if (m_numPrivateSeats > MAX_PRIVATE_SEATS)
            {
                m_numPrivateSeats = 0;
            }
        }

        /// <summary>
        /// Going below 0 jumps to MAX_PRIVATE_SEATS, so the count stays within 0 to 3.
        /// </summary>
        private void DecNumPrivateSeats()
        {
            m_numPrivateSeats--;
            if (m_numPrivateSeats < 0)
            {
                m_numPrivateSeats = MAX_PRIVATE_SEATS;
            }
        }

        private void PreviousSessionType()
        {
            m_sessionTypeIdx--;
            if (m_sessionTypeIdx < 0)
            {
                m_sessionTypeIdx = g_sessionTypes.Length - 1;
            }
        }

        private void NextSessionType()
        {
            m_sessionTypeIdx++;
            if (m_sessionTypeIdx >= g_sessionTypes.Length)
            {
                m_sessionTypeIdx = 0;
            }
        }

        /// <summary>
        /// Indexes g_responseLimit; the labels in that array are assumed to line up with
        /// g_responseTimeLimit.
        /// </summary>
        private void PreviousResponseLimit()
        {
            m_responseLimitIdx--;
            if (m_responseLimitIdx < 0)
            {
                m_responseLimitIdx = g_responseLimit.Length - 1;
            }
        }

        private void NextResponseLimit()
        {
            m_responseLimitIdx++;
            if (m_responseLimitIdx >= g_responseLimit.Length)
            {
                m_responseLimitIdx = 0;
            }
        }

        protected override void DoOnClose(IViewMgr viewMgr)
        {
            // If the user chose to exit (back button), the
            // last bits of entered data may or may not be set
            // in the group data.  But, since we only care about
            // server data actually being used (for the single player
            // game it's deterministic,) for that purpose it doesn't
            // matter if we save the settings, or not.
            if (m_menuSettings != null)
            {
                // Stores the indices themselves, not the values they select, so a later read
                // should bound them to the current array lengths.
                m_menuSettings.Set(MenuSettingsId.MenuMPCreate_GameTypeIdx,       m_gameTypeIdx);
                m_menuSettings.Set(MenuSettingsId.MenuMPCreate_NumPrivateSeats,   m_numPrivateSeats);
                m_menuSettings.Set(MenuSettingsId.MenuMP_SessionTypeId,           m_sessionTypeIdx);
                m_menuSettings.Set(MenuSettingsId.MenuMP_ResponseTimeLimit,       m_responseLimitIdx);
            }
        }
    }
}
