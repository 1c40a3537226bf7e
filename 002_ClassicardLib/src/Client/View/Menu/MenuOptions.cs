/*
 * An options menu that keeps its own working copy of each game option and shows each one as the
 * caption of a menu item. Every change is written straight back to the shared options.
 * ReadSettings copies the options into the fields, and InitMenu builds the items from those
 * fields. A left, right or A press on an item steps its value through ChangeValue. ChangeValue
 * then calls ApplySettings and refreshes every caption. When the view gains focus, the copy is
 * read again so the captions follow the current options. Leaving with B after a change pushes the
 * save dialog.
 */
using ClassicardLib.Client.Persistence;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Properties;
using Libs.Net;
using Libs.Storage;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Game;
using Libs.UI.Legacy.OldWidgets;
using Libs.Util.Rumble;
using Microsoft.Xna.Framework;

namespace ClassicardLib.Client.View.Menu
{
    public partial class MenuOptions : ViewMenu
    {
        /// <summary>
        /// The menu items, in display order. ChangeValue finds which option was pressed by
        /// comparing the item reference against these fields.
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
        /// <summary>
        /// The working copy of the options. ReadSettings fills it, ChangeValue changes it, and
        /// ApplySettings writes it out.
        /// </summary>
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
        /// <summary>
        /// The music that ApplySettings stops when music is switched off and starts when it is
        /// switched on.
        /// </summary>
        private int m_musicId;
        private IGameOptions m_options;
        private GameSoundMgr m_soundEffects;
        /// <summary>
        /// Set by every recognised value change and cleared when B pushes the save dialog. As a
        /// result, the dialog comes up once per batch of changes.
        /// </summary>
        private bool m_bSettingsChanged;
        /// <summary>
        /// A vertical offset that the constructor adds to the menu position once.
        /// </summary>
        private int m_yPosAdjust;

        /// <summary>
        /// Five frame alpha labels, indexed by the option value 0 to 4. This matches FRAMEALPHA_MIN
        /// and FRAMEALPHA_MAX, and ChangeValue steps within 0 to Length - 1.
        /// </summary>
        private static readonly string[] g_strFrameTypes = new string[] { "5%", "20%", "50%", "70%", "100%" };
        /// <summary>
        /// Six background names, indexed by the TextureBGtype value cast to int. While
        /// BackgroundMin is 1, stepping never reaches the first entry.
        /// </summary>
        private static readonly string[] g_strBackground = new string[] { Strings.TEXT_BG_DEFAULT, Strings.TEXT_BG_KOREAN, Strings.TEXT_BG_WOODEN, Strings.TEXT_BG_COVER, Strings.TEXT_BG_CITYNIGHTS, Strings.TEXT_BG_BLUE };

        /// <summary>
        /// The card fronts and backs by their number in the options (0 to CardNumberFrontMax and
        /// CardNumberBackMax; the lowest are left only for old saves).
        /// </summary>
        private static readonly string[] g_strCardFront = new[]
        {
            Strings.TEXT_CARDNORMAL, Strings.TEXT_CARDBIG, Strings.TEXT_CARDCLASSIC, Strings.TEXT_CARDMODERN
        };
        /// <summary>
        /// Eleven names for card back values 0 to 10, so the highest value matches
        /// CardNumberBackMax.
        /// </summary>
        private static readonly string[] g_strCardBack = new[]
        {
            Strings.TEXT_CARDAZTEC, Strings.TEXT_CARDBLUE, Strings.TEXT_CARDBROWN, Strings.TEXT_CARDCIRCLE,
            Strings.TEXT_CARDDOTTED, Strings.TEXT_CARDFIRE, Strings.TEXT_CARDGREEN, Strings.TEXT_CARDORANGE,
            Strings.TEXT_CARDPINGVIN, Strings.TEXT_CARDRED, Strings.TEXT_CARDSTONE
        };

        /// <summary>
        /// The switches, off then on, and the choices, by their value.
        /// </summary>
        private static readonly string[] g_strMusic = new[] { Strings.TEXT_MUSICOFF, Strings.TEXT_MUSICON };
        private static readonly string[] g_strSoundFx = new[] { Strings.TEXT_SOUNDFXOFF, Strings.TEXT_SOUNDFXON };
        private static readonly string[] g_strKeyRepeat = new[] { Strings.TEXT_KEYREPEATOFF, Strings.TEXT_KEYREPEATON };
        private static readonly string[] g_strPlayerParticles = new[] { Strings.TEXT_PLAYERPARTICLESOFF, Strings.TEXT_PLAYERPARTICLESON };
        /// <summary>
        /// Four names each for rumble and mats, indexed by the enum value cast to int.
        /// </summary>
        private static readonly string[] g_strRumble = new[] { Strings.TEXT_RUMBLE_OFF, Strings.TEXT_RUMBLE_LOW, Strings.TEXT_RUMBLE_MEDIUM, Strings.TEXT_RUMBLE_HIGH };
        private static readonly string[] g_strMats = new[] { Strings.TEXT_MAT_OFF, Strings.TEXT_MAT_DARK, Strings.TEXT_MAT_GLASS, Strings.TEXT_MAT_CLASSIC };

        /// <summary>
        /// When set, the constructor turns on automatic centring on both axes.
        /// </summary>
        private bool m_bForceCenter;

        /// <summary>
        /// The single list that InitMenu creates; AddEntry appends every item to it.
        /// </summary>
        private MenuList m_menu;

        /// <summary>
        /// The options of the game; a change applies at once and is saved when the menu is left
        /// with B. musicId is the music to start and stop with the music switch (the menu's or the
        /// game's); forceCenter centres the menu, and yPosAdjust moves it down (up when below 0).
        /// </summary>
        public MenuOptions(GameBaseServices baseServices, int musicId, bool forceCenter, int yPosAdjust)
            : base(baseServices)
        {
            m_musicId = musicId;
            m_bForceCenter = forceCenter;
            m_yPosAdjust = yPosAdjust;
            m_options = baseServices.Options;
            if (m_bForceCenter)
            {
                AutoCenterX = true;
                AutoCenterY = true;
            }
            // The offset is added to whatever position the base has set. A positive value moves
            // the menu down.
            Position = new Point(Position.X, Position.Y + m_yPosAdjust);
            // ReadSettings must run before InitMenu, because the captions are built from the
            // copied fields.
            ReadSettings();
            InitMenu();
        }

        /// <summary>
        /// The menu is kept and shown again, so the options are read again each time it comes
        /// up: another profile's may have been loaded meanwhile.
        /// </summary>
        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            // Only gaining focus rereads the options; losing focus goes straight to the base.
            if (viewEvent == ViewEvent.Focus && b)
            {
                ReadSettings();
                // The existing captions are rewritten in place, so the items and their order stay
                // the same.
                UpdateEntries();
            }
            base.OnEvent(viewEvent, b);
        }

        private void ReadSettings()
        {
            m_bMusicSettings = m_options.Music;
            m_bSoundFxSettings = m_options.SoundFX;
            m_bKeyRepeatSettings = m_options.KeyRepeat;
            m_cardBackSettings = m_options.CardNumberBack;
            m_cardFrontSettings = m_options.CardNumberFront;
            m_rumbleSetting = m_options.Rumble;
            m_matsSetting = m_options.Mats;
            m_backgroundtype = m_options.Background;
            m_frameAlphaValue = m_options.FrameAlpha;
            m_bEnablePlayerParticles = m_options.EnablePlayerParticles;
        }

        private void InitMenu()
        {
            m_menu = MenuMgr.AddMenu(string.Empty, true);
            // A switch shows index 0 for off or 1 for on from its two-entry array. The order of
            // these calls is the order of the items on screen.
            AddEntry(m_bMusicSettings ? 1 : 0, g_strMusic, ref m_menuItemMusic);
            AddEntry(m_bSoundFxSettings ? 1 : 0, g_strSoundFx, ref m_menuItemSoundFx);
            AddEntry(m_bKeyRepeatSettings ? 1 : 0, g_strKeyRepeat, ref m_menuItemKeyRepeat);
            AddEntry(m_cardBackSettings, g_strCardBack, ref m_menuItemCardBack);
            AddEntry(m_cardFrontSettings, g_strCardFront, ref m_menuItemCardFront);
            AddEntry((int)m_rumbleSetting, g_strRumble, ref m_menuItemRumble);
            AddEntry((int)m_matsSetting, g_strMats, ref m_menuItemMats);
            AddBGEntry();
            AddFrameTypeEntry();
            AddEntry(m_bEnablePlayerParticles ? 1 : 0, g_strPlayerParticles, ref m_menuItemPlayerParticles);
            // The menu is made active only after all of its items exist.
            MenuMgr.ActiveMenuStart(m_menu);
        }

        private void UpdateEntries()
        {
            // This must cover the same items as InitMenu, or a caption would fall behind its value
            // after a change.
            UpdateEntry(m_bMusicSettings ? 1 : 0, g_strMusic, m_menuItemMusic);
            UpdateEntry(m_bSoundFxSettings ? 1 : 0, g_strSoundFx, m_menuItemSoundFx);
            UpdateEntry(m_bKeyRepeatSettings ? 1 : 0, g_strKeyRepeat, m_menuItemKeyRepeat);
            UpdateEntry(m_cardBackSettings, g_strCardBack, m_menuItemCardBack);
            UpdateEntry(m_cardFrontSettings, g_strCardFront, m_menuItemCardFront);
            UpdateEntry((int)m_rumbleSetting, g_strRumble, m_menuItemRumble);
            UpdateEntry((int)m_matsSetting, g_strMats, m_menuItemMats);
            UpdateBGEntry();
            UpdateFrameTypeEntry();
            UpdateEntry(m_bEnablePlayerParticles ? 1 : 0, g_strPlayerParticles, m_menuItemPlayerParticles);
        }

        /// <summary>
        /// "label: value", or the value alone without a label.
        /// </summary>
        private void AddEntry(string label, int value, string[] stringArray, ref MenuItem menuItem)
        {
            // The new item is stored in the field passed by ref, so ChangeValue and UpdateEntry
            // can find it later.
            menuItem = m_menu.AddMenuItem(EntryCaption(label, value, stringArray));
        }

        private void UpdateEntry(string label, int value, string[] stringArray, MenuItem menuItem)
        {
            menuItem.Caption(EntryCaption(label, value, stringArray));
        }

        private static string EntryCaption(string label, int value, string[] stringArray)
        {
            // An out-of-range value is clamped into the array rather than causing a throw. For
            // example, a card back of 12 with eleven names shows index 10, and -1 shows index 0.
            string text = stringArray[System.Math.Clamp(value, 0, stringArray.Length - 1)];
            return (label == null) ? text : label + ": " + text;
        }

        /// <summary>
        /// Left and right step through the values of the selected option, A steps forward; B
        /// saves what was changed and goes back (the base closes the menu).
        /// </summary>
        protected override bool OnMenuEvent(IViewMgr viewMgr, MenuList menu, MenuItem item, MenuEvent menuEvent)
        {
            switch (menuEvent)
            {
                case MenuEvent.EMenuEventLeft:
                    ChangeValue(item, false);
                    break;
                case MenuEvent.EMenuEventRight:
                // A, arriving as OnMenuEvent, steps forward in the same way as right.
                case MenuEvent.OnMenuEvent:
                    ChangeValue(item, true);
                    break;
                case MenuEvent.OnButtonB:
                    if (m_bSettingsChanged)
                    {
                        // The flag is cleared before the dialog is pushed. A later B with no
                        // further changes therefore opens no dialog.
                        m_bSettingsChanged = false;
                        viewMgr.Push(new Libs.UI.Legacy.Dialogs.SaveDialog<GameBaseServices>(m_baseServices));
                    }
                    break;
            }
            // Returns false for every event, B included.
            return false;
        }

        private void ChangeValue(MenuItem item, bool bForward)
        {
            // Switches flip whichever direction is pressed. Number and enum options step with
            // wrap-around inside their ranges; the card and background ranges come from the
            // options' Min and Max properties, which depend on old data.
            if (item == m_menuItemMusic)
                m_bMusicSettings = !m_bMusicSettings;
            else if (item == m_menuItemSoundFx)
                m_bSoundFxSettings = !m_bSoundFxSettings;
            else if (item == m_menuItemKeyRepeat)
                m_bKeyRepeatSettings = !m_bKeyRepeatSettings;
            else if (item == m_menuItemCardBack)
                m_cardBackSettings = Step(m_cardBackSettings, bForward, m_options.CardNumberBackMin, m_options.CardNumberBackMax);
            else if (item == m_menuItemCardFront)
                m_cardFrontSettings = Step(m_cardFrontSettings, bForward, m_options.CardNumberFrontMin, m_options.CardNumberFrontMax);
            else if (item == m_menuItemRumble)
                m_rumbleSetting = (GameOptionRumbleSetting)Step((int)m_rumbleSetting, bForward, (int)GameOptionRumbleSetting.Off, (int)GameOptionRumbleSetting.High);
            else if (item == m_menuItemMats)
                m_matsSetting = (GameOptionMatsSetting)Step((int)m_matsSetting, bForward, (int)GameOptionMatsSetting.Off, (int)GameOptionMatsSetting.Classic);
            else if (item == m_menuItemBackground)
                m_backgroundtype = (TextureBGtype)Step((int)m_backgroundtype, bForward, m_options.BackgroundMin, m_options.BackgroundMax);
            else if (item == m_menuItemFrametype)
                m_frameAlphaValue = Step(m_frameAlphaValue, bForward, 0, g_strFrameTypes.Length - 1);
            else if (item == m_menuItemPlayerParticles)
                m_bEnablePlayerParticles = !m_bEnablePlayerParticles;
            else
                return;

            // This is reached only for a known item. An unknown item returns above without marking
            // a change or applying anything.
            m_bSettingsChanged = true;
            // Each change goes to the options at once, and then every caption is refreshed, not
            // just the one that changed.
            ApplySettings();
            UpdateEntries();
        }

        /// <summary>
        /// The next or previous value, wrapping around at min and max.
        /// </summary>
        private static int Step(int value, bool bForward, int min, int max)
        {
            // Example: a card back of 10 stepped forward with max 10 becomes 11, which wraps to
            // the min (2, or 0 with old data). A value of 2 stepped back becomes 1, which wraps to
            // 10. A value of 0 left from old data, with min 2, becomes 1 going forward and then
            // wraps to 10.
            value += bForward ? 1 : -1;
            if (value > max)
                return min;
            if (value < min)
                return max;
            return value;
        }

        /// <summary>
        /// Writes the options in one update (the texture manager follows them) and applies the
        /// sound and rumble at once; the music volume is the configured default when on.
        /// </summary>
        private void ApplySettings()
        {
            m_options.BeginUpdate();
            m_options.Music = m_bMusicSettings;
            m_options.SoundFX = m_bSoundFxSettings;
            m_options.KeyRepeat = m_bKeyRepeatSettings;
            m_options.CardNumberBack = m_cardBackSettings;
            m_options.CardNumberFront = m_cardFrontSettings;
            m_options.Rumble = m_rumbleSetting;
            m_options.Mats = m_matsSetting;
            m_options.Background = m_backgroundtype;
            m_options.FrameAlpha = m_frameAlphaValue;
            m_options.EnablePlayerParticles = m_bEnablePlayerParticles;
            m_options.EndUpdate();

            Libs.Audio.AudioMgr audioMgr = m_baseServices.AudioMgr;
            // Music off sets the volume to 0 and also stops the music below. Music on restores the
            // Config default volume.
            audioMgr.setMusicVolume(m_bMusicSettings ? ClassicardLib.Config.DefaultMusicVolume : 0.0f);
            audioMgr.setSoundFxVolume(m_bSoundFxSettings ? ClassicardLib.Config.DefaultSoundFxVolume : 0.0f);
            // ApplySettings runs after every change, so the music starts only when it is not
            // already playing. Changing another option therefore does not restart it.
            if (!m_bMusicSettings)
            {
                audioMgr.stop(m_musicId);
            }
            else if (!audioMgr.isPlaying(m_musicId))
            {
                audioMgr.playStopping(m_musicId);
            }
            // The rumble service gets the setting on every change, not only on rumble changes.
            m_baseServices.Rumble.Settings = m_rumbleSetting;
        }

        ~MenuOptions()
        {
            Dispose();
        }

        private void AddBGEntry()
        {
            // The TextureBGtype value is cast to int and used as the index into g_strBackground.
            AddEntry((int)m_backgroundtype, g_strBackground, ref m_menuItemBackground);
        }

        private void UpdateBGEntry()
        {
            UpdateEntry((int)m_backgroundtype, g_strBackground, m_menuItemBackground);
        }

        private void AddFrameTypeEntry()
        {
            // The frame type is the only entry built with a label, so it alone shows as label and
            // value.
            AddEntry(Strings.TEXT_FRAME_TYPE, m_frameAlphaValue, g_strFrameTypes, ref m_menuItemFrametype);
        }

        private void UpdateFrameTypeEntry()
        {
            UpdateEntry(Strings.TEXT_FRAME_TYPE, m_frameAlphaValue, g_strFrameTypes, m_menuItemFrametype);
        }

        /// <summary>
        /// The unlabelled overloads, used by every entry except the frame type.
        /// </summary>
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
