/*
 * Options record for the fourth stored layout: the third layout's fields plus the rumble setting.
 * It has defaults and a Validate pass through each property.
 */
using Libs.Render;
using BeltaRo.Transition;
using Libs.Net;
using Lib.Storage.Persistent;

namespace ClassicardLib.Client.Persistence
{
    internal class GameOptionsTable4
    {
        public bool m_bMusic;
        public bool m_bSoundFX;
        public bool m_bKeyRepeat;
        public int m_cardNumberBack;
        public int m_cardNumberFront;
        /// <summary>
        /// The field that this layout adds to GameOptionsTable3. It matches GameOptions reading
        /// Rumble only from version 4 on.
        /// </summary>
        public Libs.Util.Rumble.GameOptionRumbleSetting m_rumble;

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

        /// <summary>
        /// The same defaults as the third layout, with rumble set to Full.
        /// </summary>
        public void SetToDefaults()
        {
            Music = true;
            SoundFX = true;
            KeyRepeat = true;
            CardNumberBack = 0;
            CardNumberFront = 0;
            Rumble = Libs.Util.Rumble.GameOptionRumbleSetting.Full;
        }

        /// <summary>
        /// Passes each field, Rumble last, back through its property setter.
        /// </summary>
        public void Validate()
        {
            Music = m_bMusic;
            SoundFX = m_bSoundFX;
            KeyRepeat = m_bKeyRepeat;
            CardNumberBack = m_cardNumberBack;
            CardNumberFront = m_cardNumberFront;
            Rumble = m_rumble;
        }
    }
}
