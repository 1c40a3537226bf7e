/*
 * Holds the player's game options as plain values: music, sound effects, key repeat, card front
 * and back numbers, rumble, mats, background, frame alpha, zoom and player particles. The
 * constructor stores the current version and then fills every field with its default, which also
 * sets the oldest known version to that version. The Min and Max properties give the allowed range
 * of the card and background choices. While the oldest known version is 7 or below, those ranges
 * reach down to older, lower bounds. Each setter stores its value as given.
 */
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using Libs.Util.Rumble;

namespace ClassicardLib.Client.Persistence
{
    internal class GameOptionsTable
    {
        #region game option consts

        /// <summary>
        /// SetToDefaults applies these: card number 3 for both front and back, and frame alpha 2,
        /// which lies inside the range 0 to 4.
        /// </summary>
        private const int DEFAULT_CARDNUMBERFRONT = 3;
        private const int DEFAULT_CARDNUMBERBACK = 3;
        private const int DEFAULT_FRAMEALPHA = 2;
        /// <summary>
        /// Public bounds for frame alpha, rumble and in-game zoom. SetToDefaults starts the zoom at
        /// INGAME_ZOOM_MAX, which is 1000.
        /// </summary>
        public const int FRAMEALPHA_MIN = 0;
        public const int FRAMEALPHA_MAX = 4;
        public const int RUMBLE_MIN = 0;
        public const int RUMBLE_MAX = 3;
        public const int INGAME_ZOOM_MIN = 0;
        public const int INGAME_ZOOM_MAX = 1000;

        /// <summary>
        /// Each _OLD lower bound replaces the normal one while AllowOldCards holds, and the upper
        /// bounds never change. For example, card backs span 2 to 10, or 0 to 10 when old data is
        /// allowed.
        /// </summary>
        private const int CARDNUMBERFRONT_MIN_OLD = 0;
        private const int CARDNUMBERFRONT_MIN = 2;
        private const int CARDNUMBERFRONT_MAX = 3;
        private const int CARDNUMBERBACK_MIN_OLD = 0;
        private const int CARDNUMBERBACK_MIN = 2;
        private const int CARDNUMBERBACK_MAX = 10;
        /// <summary>
        /// The bounds of the mats setting, 0 to 3.
        /// </summary>
        private const int GAMEOPTIONMATSSETTING_MIN = 0;
        private const int GAMEOPTIONMATSSETTING_MAX = 3;
        private const int BACKGROUND_MIN_OLD = 0;
        private const int BACKGROUND_MIN = 1;
        private const int BACKGROUND_MAX = 5;

        #endregion

        #region member vars

        public bool m_bMusic;
        public bool m_bSoundFX;
        public bool m_bKeyRepeat;
        public int m_cardNumberBack;
        public int m_cardNumberFront;
        public GameOptionRumbleSetting m_rumble;
        public GameOptionMatsSetting m_mats;
        public TextureBGtype m_background;
        public int m_frameAlpha;
        public int m_ingameZoom;
        public bool m_bEnablePlayerParticles;
        /// <summary>
        /// The lowest data version known for these options. At 7 or below, the old lower bounds of
        /// the card and background choices apply. SetToDefaults resets it to m_version.
        /// </summary>
        public int m_oldestKnownVersion;
        /// <summary>
        /// The version passed to the constructor. Nothing in this class changes it afterwards.
        /// </summary>
        public int m_version;

        #endregion

        #region ctor

        public GameOptionsTable(int version)
        {
            // m_version must be stored before SetToDefaults runs, because SetToDefaults copies it
            // into OldestKnownVersion.
            m_version = version;
            SetToDefaults();
        }

        #endregion

        #region optional changed min/max values

        private bool AllowOldCards
        {
            get
            {
                // For example, an OldestKnownVersion of 7 gives true and 8 gives false.
                return m_oldestKnownVersion <= 7;
            }
        }

        public int CardNumberFrontMin
        {
            get
            {
                // Gives 0 while old cards are allowed and 2 otherwise. The maximum stays 3 in both
                // cases.
                return AllowOldCards ? CARDNUMBERFRONT_MIN_OLD : CARDNUMBERFRONT_MIN;
            }
        }

        public int CardNumberFrontMax
        {
            get
            {
                return CARDNUMBERFRONT_MAX;
            }
        }

        public int CardNumberBackMin
        {
            get
            {
                // Follows the same rule as the front: 0 with old cards allowed, else 2. The
                // maximum stays 10.
                return AllowOldCards ? CARDNUMBERBACK_MIN_OLD : CARDNUMBERBACK_MIN;
            }
        }

        public int CardNumberBackMax
        {
            get
            {
                return CARDNUMBERBACK_MAX;
            }
        }

        public int BackgroundMin
        {
            get
            {
                // Gives 0 while old cards are allowed and 1 otherwise. The maximum stays 5.
                return AllowOldCards ? BACKGROUND_MIN_OLD : BACKGROUND_MIN;
            }
        }

        public int BackgroundMax
        {
            get
            {
                return BACKGROUND_MAX;
            }
        }

        #endregion

        #region public getters/setters

        public bool Music
        {
            get
            {
                return m_bMusic;
            }

            set
            {
                m_bMusic = value;
            }
        }

        public bool SoundFX
        {
            get
            {
                return m_bSoundFX;
            }

            set
            {
                m_bSoundFX = value;
            }
        }

        public bool KeyRepeat
        {
            get
            {
                return m_bKeyRepeat;
            }

            set
            {
                m_bKeyRepeat = value;
            }
        }

        public int CardNumberBack
        {
            get
            {
                return m_cardNumberBack;
            }

            set
            {
                m_cardNumberBack = value;
            }
        }

        public int CardNumberFront
        {
            get
            {
                return m_cardNumberFront;
            }

            set
            {
                m_cardNumberFront = value;
            }
        }

        public GameOptionRumbleSetting Rumble
        {
            get
            {
                return m_rumble;
            }

            set
            {
                m_rumble = value;
            }
        }

        public GameOptionMatsSetting Mats
        {
            get
            {
                return m_mats;
            }

            set
            {
                m_mats = value;
            }
        }

        public TextureBGtype Background
        {
            get
            {
                return m_background;
            }

            set
            {
                m_background = value;
            }
        }

        public int FrameAlpha
        {
            get
            {
                return m_frameAlpha;
            }

            set
            {
                m_frameAlpha = value;
            }
        }

        public int IngameZoom
        {
            get
            {
                return m_ingameZoom;
            }

            set
            {
                m_ingameZoom = value;
            }
        }

        public bool EnablePlayerParticles
        {
            get
            {
                return m_bEnablePlayerParticles;
            }

            set
            {
                m_bEnablePlayerParticles = value;
            }
        }

        public int OldestKnownVersion
        {
            get
            {
                return m_oldestKnownVersion;
            }

            set
            {
                m_oldestKnownVersion = value;
            }
        }

        #endregion

        #region public

        /// <summary>
        /// Restores every option and resets OldestKnownVersion to the current version. After this
        /// call, AllowOldCards holds only when the constructor was given a version of 7 or lower.
        /// </summary>
        public void SetToDefaults()
        {
            OldestKnownVersion = m_version;
            Music = true;
            SoundFX = true;
            KeyRepeat = true;
            CardNumberBack = DEFAULT_CARDNUMBERBACK;
            CardNumberFront = DEFAULT_CARDNUMBERFRONT;
            Rumble = GameOptionRumbleSetting.MediumRumble;
            Mats = GameOptionMatsSetting.Glass;
            Background = TextureBGtype.Wooden;
            FrameAlpha = DEFAULT_FRAMEALPHA;
            // The zoom starts at its maximum, 1000, not at a middle value.
            IngameZoom = INGAME_ZOOM_MAX;
            EnablePlayerParticles = true;
        }

        /// <summary>
        /// Passes each stored field back through its property setter, in the same order as
        /// SetToDefaults.
        /// </summary>
        public void Validate()
        {
            OldestKnownVersion = m_oldestKnownVersion;
            Music = m_bMusic;
            SoundFX = m_bSoundFX;
            KeyRepeat = m_bKeyRepeat;
            CardNumberBack = m_cardNumberBack;
            CardNumberFront = m_cardNumberFront;
            Rumble = m_rumble;
            Mats = m_mats;
            Background = m_background;
            FrameAlpha = m_frameAlpha;
            IngameZoom = m_ingameZoom;
            EnablePlayerParticles = m_bEnablePlayerParticles;
        }

        #endregion
    }
}
