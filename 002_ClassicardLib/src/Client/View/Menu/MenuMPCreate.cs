/*
 * Setup menu for a single player or hosted game. It cycles through game types, their house-rule
 * variants and response time limits, and for hosts through private seats and session type. It then
 * starts a ViewGame with a server config and a network session config. The constructor loads the
 * chosen indices from IMenuSettings with each list's bounds, and DoOnClose writes them back so the
 * next visit opens on the same choices. UpdateMenu rebuilds the captions from the indices after
 * every change and on every Update.
 */
using Libs.Render;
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
    public class MenuMPCreate : ViewMenu
    {
	    /// <summary>
	    /// Bar opacity. Draw multiplies it by the view alpha, so the bar fades with the menu.
	    /// </summary>
	    private const float BLACK_BAR_ALPHA = 0.8f;
	    private const float BLACK_BAR_TEXT_APLHA = 0.0f;
	    /// <summary>
	    /// Pixels the caption is moved down to sit level with the button icon.
	    /// </summary>
	    private const int FONT_YDOWN_ADJUST = 3;
	    /// <summary>
	    /// Button icon size in pixels. It also sets the bar height and the spacing between the
	    /// button captions.
	    /// </summary>
	    private const int BUTTON_SIZE = 40;
        /// <summary>
        /// The private seat count cycles from 0 up to this value and then wraps.
        /// </summary>
        private const int MAX_PRIVATE_SEATS = 3;
        private const int MAX_VARIANTS = 30;

	    private string[] m_gameTypes;
        /// <summary>
        /// These captions and g_serverSessionTypes run in parallel: index i names and selects the
        /// same session type.
        /// </summary>
        private static readonly string[] g_sessionTypes;
        private static readonly string[] g_responseLimit;
        /// <summary>
        /// Seconds per index, in parallel with the captions in g_responseLimit.
        /// </summary>
        private static readonly int[] g_responseTimeLimit;
	    /// <summary>
	    /// Index into the time tables; index 3 is 40 seconds.
	    /// </summary>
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

        /// <summary>
        /// Indices into m_gameTypes and g_sessionTypes, plus the seat count. The wrap helpers below
        /// keep them in range when they are stepped.
        /// </summary>
        private int m_gameTypeIdx;
        private int m_numPrivateSeats;
        private int m_sessionTypeIdx;
	    private ServerConfig m_serverConfig;
        private IMenuSettings m_menuSettings;
	    private BlackBar m_blackBar;
	    private MenuList m_menu;

        /// <summary>
        /// The session types a host can choose and the response times, each with its captions in
        /// the same order.
        /// </summary>
        static MenuMPCreate()
        {
            g_sessionTypes = new string[] { Properties.Strings.TEXT_SESSIONTYPE1, Properties.Strings.TEXT_SESSIONTYPE2 };
            g_serverSessionTypes = new NetworkSessionType[] { NetworkSessionType.SystemLink, NetworkSessionType.PlayerMatch };
            g_responseTimeLimit = new int[] { 15, 20, 30, 40, 50, 60, 90, 120, 150, 180, 210, 240, 270, 300 };
            g_responseLimit = new string[]
            {
                Properties.Strings.TEXT_SEC_15, Properties.Strings.TEXT_SEC_20, Properties.Strings.TEXT_SEC_30,
                Properties.Strings.TEXT_SEC_40, Properties.Strings.TEXT_SEC_50, Properties.Strings.TEXT_SEC_60,
                Properties.Strings.TEXT_SEC_90, Properties.Strings.TEXT_SEC_120, Properties.Strings.TEXT_SEC_150,
                Properties.Strings.TEXT_SEC_180, Properties.Strings.TEXT_SEC_210, Properties.Strings.TEXT_SEC_240,
                Properties.Strings.TEXT_SEC_270, Properties.Strings.TEXT_SEC_300
            };
        }

        /// <summary>
        /// The game setup: game type, its variant (A opens the house rules), its rules text, the
        /// response time, for a host the private seats and the session type, and the start. The
        /// choices are those of the last visit (menu settings); a single player game runs in a
        /// local session with AI players in the free seats.
        /// </summary>
        public MenuMPCreate(GameBaseServices baseServices, bool bSinglePlayer)
            : base(baseServices)
        {
            m_bSinglePlayer = bSinglePlayer;
            // Game type names are copied in rule set order, so m_gameTypeIdx indexes both the
            // names and m_ruleSets.
            m_ruleSets = ClassicardLib.Client.Model.ServerInfo.GetSupportedRuleSets();
            m_gameTypes = new string[m_ruleSets.Count];
            for (int i = 0; i < m_gameTypes.Length; i++)
            {
                m_gameTypes[i] = m_ruleSets[i].Name;
            }

            m_menuSettings = baseServices.StorageMgr.Get<IMenuSettings>();
            // Each Get passes the valid range and a default. For example, private seats may be 0
            // to 3 and default to 0.
            m_gameTypeIdx = m_menuSettings.Get(MenuSettingsId.MenuMPCreate_GameTypeIdx, 0, m_gameTypes.Length - 1, 0);
            m_numPrivateSeats = m_menuSettings.Get(MenuSettingsId.MenuMPCreate_NumPrivateSeats, 0, MAX_PRIVATE_SEATS, 0);
            // The session default is Config.DefaultSessionType's index in the session table, or 0
            // when that type is not listed (IndexOf gives -1).
            m_sessionTypeIdx = m_menuSettings.Get(MenuSettingsId.MenuMP_SessionTypeId, 0, g_sessionTypes.Length - 1,
                System.Math.Max(0, System.Array.IndexOf(g_serverSessionTypes, Config.DefaultSessionType)));
            m_responseLimitIdx = m_menuSettings.Get(MenuSettingsId.MenuMP_ResponseTimeLimit, 0, g_responseLimit.Length - 1, ResponseTimeLimitDefault);

            m_blackBar = new BlackBar(baseServices.Device);
            m_blackBar.Height = BUTTON_SIZE + 16;
            // Y is relative to the screen centre: -Height/2 + 2 * BUTTON_SIZE, for example -300 +
            // 80 = -220 on a screen 600 pixels high.
            m_blackBar.Position = new Vector3(0, -baseServices.Device.Viewport.Height / 2 + BUTTON_SIZE * 2, 0);

            InitMenu();
        }

        private void InitMenu()
        {
            // Items are added in display order. The private seat and session items exist only for
            // hosted games, so in single player their fields stay null.
            m_menu = MenuMgr.AddMenu(string.Empty, true);
            m_menuItemGameType = m_menu.AddMenuItem();
            m_menuItemGameVariant = m_menu.AddMenuItem();
            m_menuItemRules = m_menu.AddMenuItem(Properties.Strings.TEXT_RULES);
            m_menuItemResponseTimeLimit = m_menu.AddMenuItem();
            if (!m_bSinglePlayer)
            {
                m_menuItemPrivateSeats = m_menu.AddMenuItem();
                m_menuItemSessionType = m_menu.AddMenuItem();
            }
            m_menuItemLaunchServer = m_menu.AddMenuItem(m_bSinglePlayer ? Properties.Strings.TEXT_START_GAME : Properties.Strings.TEXT_LAUNCHSERVER);
            MenuMgr.ActiveMenuStart(m_menu);
            // Fills in the captions of the items that were added without text.
            UpdateMenu();
        }

        private IRuleSetInfo RuleSetInfo
        {
            // The rule set of the chosen game type. Its HouseRules object holds the variant that
            // the menu shows and changes.
            get { return m_ruleSets[m_gameTypeIdx]; }
        }

        private void UpdateMenu()
        {
            m_menuItemGameType.Caption(Properties.Strings.TEXT_GAMETYPE + ": " + m_gameTypes[m_gameTypeIdx]);
            m_menuItemGameVariant.Caption(Properties.Strings.TEXT_HR_VARIANT + ": " + RuleSetInfo.HouseRules.Variant.Name);
            m_menuItemResponseTimeLimit.Caption(Properties.Strings.TEXT_RESPONSETIMELIMIT + ": " + g_responseLimit[m_responseLimitIdx]);
            if (!m_bSinglePlayer)
            {
                m_menuItemPrivateSeats.Caption(Properties.Strings.TEXT_PRIVATESEATS + ": " + m_numPrivateSeats);
                m_menuItemSessionType.Caption(Properties.Strings.TEXT_SESSIONTYPE + ": " + g_sessionTypes[m_sessionTypeIdx]);
            }
        }

        /// <summary>
        /// The variant may have been changed in the house rules menu.
        /// </summary>
        public override void Update(IViewMgr viewMgr)
        {
            UpdateMenu();
            base.Update(viewMgr);
        }

        /// <summary>
        /// Left and right change the value of the selected item; A opens the house rules (on the
        /// variant) or the rules, starts the game, or else steps the value forward.
        /// </summary>
        protected override bool OnMenuEvent(IViewMgr viewMgr, MenuList menu, MenuItem item, MenuEvent menuEvent)
        {
            bool bForward;
            switch (menuEvent)
            {
                case MenuEvent.EMenuEventLeft:
                    bForward = false;
                    break;
                case MenuEvent.EMenuEventRight:
                    bForward = true;
                    break;
                case MenuEvent.OnMenuEvent:
                    if (item == m_menuItemGameVariant)
                    {
                        viewMgr.Push(new MenuHouseRules(m_baseServices, RuleSetInfo.HouseRules));
                        // Returns right after pushing a screen, so no value changes. The captions
                        // refresh on the next Update.
                        return false;
                    }
                    if (item == m_menuItemRules)
                    {
                        viewMgr.Push(new MenuRules(m_baseServices, RuleSetInfo.RuleSet));
                        return false;
                    }
                    if (item == m_menuItemLaunchServer)
                    {
                        LaunchGame(viewMgr);
                        return false;
                    }
                    bForward = true;
                    break;
                // Any other event is ignored and leaves the captions untouched.
                default:
                    return false;
            }

            // In single player the seat and session fields are null, so those branches match only
            // the items of a hosted game.
            if (item == m_menuItemGameType)
            {
                if (bForward) NextGameType(); else PreviousGameType();
            }
            else if (item == m_menuItemGameVariant)
            {
                // The variant lives in the rule set's house rules rather than in this menu, so
                // DoOnClose does not save it.
                if (bForward) RuleSetInfo.HouseRules.VariantNext(); else RuleSetInfo.HouseRules.VariantPrevious();
            }
            else if (item == m_menuItemResponseTimeLimit)
            {
                if (bForward) NextResponseLimit(); else PreviousResponseLimit();
            }
            else if (item == m_menuItemPrivateSeats)
            {
                if (bForward) IncNumPrivateSeats(); else DecNumPrivateSeats();
            }
            else if (item == m_menuItemSessionType)
            {
                if (bForward) NextSessionType(); else PreviousSessionType();
            }
            UpdateMenu();
            return false;
        }

        /// <summary>
        /// Hosts the chosen game for the controlling player: single player in a local session
        /// (AI players take the free seats), otherwise in a session of the chosen type with the
        /// private seats. The response time goes with the session config.
        /// </summary>
        private void LaunchGame(IViewMgr viewMgr)
        {
            // The server config is built anew on each launch from the current choices.
            m_serverConfig = new ServerConfig(RuleSetInfo, m_bSinglePlayer);
            // The same number of seconds goes to the server config and to the session config;
            // index 3 gives 40.
            m_serverConfig.TimeLimit = g_responseTimeLimit[m_responseLimitIdx];
            PlayerIndex playerIdx = InputConfig.ControllingPlayer;
            Libs.UI.Legacy.Dialogs.NetSessionConfig config;
            if (m_bSinglePlayer)
            {
                config = new Libs.UI.Legacy.Dialogs.NetSessionConfig(playerIdx, NetworkSessionType.Local, true);
                config.ResponseTimeLimit = g_responseTimeLimit[m_responseLimitIdx];
            }
            else
            {
                // Hosted games pass the chosen session type and the private seats together with
                // the time limit.
                config = new Libs.UI.Legacy.Dialogs.NetSessionConfig(playerIdx, g_serverSessionTypes[m_sessionTypeIdx],
                    m_numPrivateSeats, g_responseTimeLimit[m_responseLimitIdx]);
            }
            viewMgr.Push(new ClassicardLib.Client.View.Game.ViewGame(m_baseServices, config, m_serverConfig, null));
        }

        /// <summary>
        /// The menu, and under it a bar with the A and B buttons.
        /// </summary>
        public override void Draw()
        {
            base.Draw();
            // The bar fades in and out with the view.
            m_blackBar.Alpha = BLACK_BAR_ALPHA * ViewAlpha;
            m_blackBar.Draw();

            Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch = m_baseServices.SpriteBatch;
            Microsoft.Xna.Framework.Graphics.Color color = new Microsoft.Xna.Framework.Graphics.Color(1.0f, 1.0f, 1.0f, ViewAlpha);
            Rectangle bar = m_blackBar.ScreenSpaceRect;
            // Buttons start at the menu's x and are centred vertically in the bar.
            int x = Position.X;
            int y = bar.Y + (bar.Height - BUTTON_SIZE) / 2;
            spriteBatch.Begin(Microsoft.Xna.Framework.Graphics.SpriteBlendMode.AlphaBlend);
            // Draws A, then B: icon, an 8-pixel gap, caption, then one button width of space. With
            // x at 100 and a 60-pixel caption, A's caption starts at 148 and B's icon at 248.
            foreach (Libs.UI.ButtonTexture button in new[] { Libs.UI.ButtonTexture.A, Libs.UI.ButtonTexture.B })
            {
                string text = (button == Libs.UI.ButtonTexture.A) ? Properties.Strings.TEXT_SELECT : Properties.Strings.TEXT_BACK;
                spriteBatch.Draw(m_baseServices.UITexMgr.ControllerButton(button), new Rectangle(x, y, BUTTON_SIZE, BUTTON_SIZE), color);
                x += BUTTON_SIZE + 8;
                spriteBatch.DrawString(m_baseServices.TexMgr.FontSmall, text, new Vector2(x, y + FONT_YDOWN_ADJUST), color);
                x += (int)m_baseServices.TexMgr.FontSmall.MeasureString(text).X + BUTTON_SIZE;
            }
            spriteBatch.End();
        }
	    
        private void PreviousGameType()
        {
            // Stepping below 0 wraps to the last game type; with 5 types, 0 goes to 4.
            m_gameTypeIdx--;
            if (m_gameTypeIdx < 0)
            {
                m_gameTypeIdx = m_gameTypes.Length - 1;
            }
        }

        private void NextGameType()
        {
            // Stepping past the last game type wraps to 0.
            m_gameTypeIdx++;
            if (m_gameTypeIdx >= m_gameTypes.Length)
            {
                m_gameTypeIdx = 0;
            }
        }

        private void IncNumPrivateSeats()
        {
            // The seat count cycles from 0 to 3, and 3 steps forward to 0.
            m_numPrivateSeats++;
            if (m_numPrivateSeats > MAX_PRIVATE_SEATS)
            {
                m_numPrivateSeats = 0;
            }
        }

        private void DecNumPrivateSeats()
        {
            // A seat count of 0 steps back to 3.
            m_numPrivateSeats--;
            if (m_numPrivateSeats < 0)
            {
                m_numPrivateSeats = MAX_PRIVATE_SEATS;
            }
        }

        private void PreviousSessionType()
        {
            // Stepping below 0 wraps to the last session type.
            m_sessionTypeIdx--;
            if (m_sessionTypeIdx < 0)
            {
                m_sessionTypeIdx = g_sessionTypes.Length - 1;
            }
        }

        private void NextSessionType()
        {
            // Stepping past the last session type wraps to 0.
            m_sessionTypeIdx++;
            if (m_sessionTypeIdx >= g_sessionTypes.Length)
            {
                m_sessionTypeIdx = 0;
            }
        }

        private void PreviousResponseLimit()
        {
            // With 14 limits, index 0 steps back to 13, which is 300 seconds.
            m_responseLimitIdx--;
            if (m_responseLimitIdx < 0)
            {
                m_responseLimitIdx = g_responseLimit.Length - 1;
            }
        }

        private void NextResponseLimit()
        {
            // Stepping past 300 seconds wraps to index 0, which is 15 seconds.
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
                // Indices are stored rather than values. The next visit passes them back through
                // Get with the current list bounds.
                m_menuSettings.Set(MenuSettingsId.MenuMPCreate_GameTypeIdx,       m_gameTypeIdx);
                m_menuSettings.Set(MenuSettingsId.MenuMPCreate_NumPrivateSeats,   m_numPrivateSeats);
                m_menuSettings.Set(MenuSettingsId.MenuMP_SessionTypeId,           m_sessionTypeIdx);
                m_menuSettings.Set(MenuSettingsId.MenuMP_ResponseTimeLimit,       m_responseLimitIdx);
            }
        }
    }
}
