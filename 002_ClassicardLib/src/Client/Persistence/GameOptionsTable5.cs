/*
 * Options record for the fifth stored layout: the fourth layout's fields plus the mats setting.
 * Defaults and Validate work as in GameOptionsTable4.
 */
using Libs.Render;
using BeltaRo.Transition;
using Libs.Net;
using Lib.Storage.Persistent;

namespace ClassicardLib.Client.Persistence
{
    internal class GameOptionsTable5
    {
        public bool m_bMusic;
        public bool m_bSoundFX;
        public bool m_bKeyRepeat;
        public int m_cardNumberBack;
        public int m_cardNumberFront;
        public Libs.Util.Rumble.GameOptionRumbleSetting m_rumble;
        /// <summary>
        /// The field added by this layout. GameOptions reads Mats only when the version is 5 or
        /// later.
        /// </summary>
        public ClassicardLib.Client.View.Game.GameOptionMatsSetting m_mats;

        public bool Music
        {
            get { return m_bMusic; }
            set { m_bMusic = value; }
        }

        public bool SoundFX
        {
            get { return m_bSoundFX; }
            set { m_bSoundFX = value; }
        }

        public bool KeyRepeat
        {
            get { return m_bKeyRepeat; }
            set { m_bKeyRepeat = value; }
        }

        public int CardNumberBack
        {
            get { return m_cardNumberBack; }
            set { m_cardNumberBack = value; }
        }

        public int CardNumberFront
        {
            get { return m_cardNumberFront; }
            set { m_cardNumberFront = value; }
        }

        public Libs.Util.Rumble.GameOptionRumbleSetting Rumble
        {
            get { return m_rumble; }
            set { m_rumble = value; }
        }

        public ClassicardLib.Client.View.Game.GameOptionMatsSetting Mats
        {
            get { return m_mats; }
            set { m_mats = value; }
        }

        /// <summary>
        /// Mats defaults to Glass. Every other default is the same as in GameOptionsTable4.
        /// </summary>
        public void SetToDefaults()
        {
            Music = true;
            SoundFX = true;
            KeyRepeat = true;
            CardNumberBack = 0;
            CardNumberFront = 0;
            Rumble = Libs.Util.Rumble.GameOptionRumbleSetting.Full;
            Mats = ClassicardLib.Client.View.Game.GameOptionMatsSetting.Glass;
        }

        /// <summary>
        /// Passes each field, Mats last, back through its property setter.
        /// </summary>
        public void Validate()
        {
            Music = m_bMusic;
            SoundFX = m_bSoundFX;
            KeyRepeat = m_bKeyRepeat;
            CardNumberBack = m_cardNumberBack;
            CardNumberFront = m_cardNumberFront;
            Rumble = m_rumble;
            Mats = m_mats;
        }
    }
}
