using ClassicardLib.Client.View.Game;
using ClassicardLib.Facade.Net;
using ClassicardLib.Properties;
using Libs.Net;
using Libs.Storage;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Game;
using Libs.UI.Legacy.OldMenu;
using Libs.UI.Legacy.OldWidgets;
using Libs.Util.Rumble;
using Microsoft.Xna.Framework;

namespace ClassicardLib.Client.View.Menu
{
    public partial class MenuOptions : ViewMenu
    {
        /// <summary>
        /// Each menu item is paired with a cached setting field that holds its current value while
        /// the menu is open.
        /// </summary>
        private MenuItem m_menuItemMusic;
        private MenuItem m_menuItemSoundFx;
        private MenuItem m_menuItemKeyRepeat;
        private MenuItem m_menuItemCardBack;
        private MenuItem m_menuItemCardFront;
        private MenuItem m_menuItemRumble;
        private MenuItem m_menuItemMats;
        private MenuItem m_menuItemBackground;
        private MenuItem m_menuItemFrametype;
        private MenuItem m_menuItemPlayerParticles;
        private bool m_bMusicSettings;
        private bool m_bSoundFxSettings;
        private bool m_bKeyRepeatSettings;
        private int m_cardBackSettings;
        private int m_cardFrontSettings;
        private GameOptionRumbleSetting m_rumbleSetting;
        private GameOptionMatsSetting m_matsSetting;
        private TextureBGtype m_backgroundtype;
        private int m_frameAlphaValue;
        private bool m_bEnablePlayerParticles;
        private StorageMgr m_storageMgr;
        private int m_musicId;
        private IGameOptions m_options;
        private GameSoundMgr m_soundEffects;
        private bool m_bSettingsChanged;
        private int m_yPosAdjust;

        /// <summary>
        /// Five entries, indexed by the frame alpha setting, which GameOptionsTable limits to 0
        /// through 4.
        /// </summary>
        private static readonly string[] g_strFrameTypes = new string[] { "5%", "20%", "50%", "70%", "100%" };
        /// <summary>
        /// Indexed by the background setting cast to int, so the order must match the TextureBGtype
        /// values.
        /// </summary>
        private static readonly string[] g_strBackground = new string[] { Strings.TEXT_DEFAULT, Strings.TEXT_BGONE, Strings.TEXT_BGTWO, Strings.TEXT_BGTHREE, Strings.TEXT_BGFOUR };

        private static readonly string[] g_strCardFront = new[]
        {
            Strings.TEXT_CARD_345
        };
        private static readonly string[] g_strCardBack = new[]
        {
            Strings.TEXT_CARD_345,
            Strings.TEXT_CARD_234567,
            Strings.TEXT_CARD_23456789
        };

        private bool m_bForceCenter;

        ~MenuOptions()
        {
            Dispose();
        }

        private void AddBGEntry()
        {
            // The overload without a label passes null to the labelled AddEntry.
            AddEntry((int)m_backgroundtype, g_strBackground, ref m_menuItemBackground);
        }

        private void UpdateBGEntry()
        {
            UpdateEntry((int)m_backgroundtype, g_strBackground, m_menuItemBackground);
        }

        /// <summary>
        /// The frame type entry uses the frame alpha setting as its index into g_strFrameTypes.
        /// </summary>
        private void AddFrameTypeEntry()
        {
            AddEntry(Strings.TEXT_FRAME_TYPE, m_frameAlphaValue, g_strFrameTypes, ref m_menuItemFrametype);
        }

        private void UpdateFrameTypeEntry()
        {
            UpdateEntry(Strings.TEXT_FRAME_TYPE, m_frameAlphaValue, g_strFrameTypes, m_menuItemFrametype);
        }

        private void AddEntry(int value, string[] stringArray, ref MenuItem menuItem)
        {
            AddEntry(null, value, stringArray, ref menuItem);
        }

        private void UpdateEntry(int value, string[] stringArray, MenuItem menuItem)
        {
            UpdateEntry(null, value, stringArray, menuItem);
        }
    }
}
