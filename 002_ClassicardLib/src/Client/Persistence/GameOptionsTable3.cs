/*
 * Options record for the third stored layout: music, sound effects and key repeat flags, plus back
 * and front card numbers. The public fields sit behind pass-through properties.
 */
using Libs.Render;
using BeltaRo.Transition;
using Libs.Net;
using Lib.Storage.Persistent;

namespace ClassicardLib.Client.Persistence
{
    internal class GameOptionsTable3
    {
        public bool m_bMusic;
        public bool m_bSoundFX;
        public bool m_bKeyRepeat;
        public int m_cardNumberBack;
        public int m_cardNumberFront;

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

        /// <summary>
        /// Defaults: music, sound effects and key repeat on, both card numbers 0.
        /// </summary>
        public void SetToDefaults()
        {
            Music = true;
            SoundFX = true;
            KeyRepeat = true;
            CardNumberBack = 0;
            CardNumberFront = 0;
        }

        /// <summary>
        /// Assigns each field back through its property, in the order the fields are declared.
        /// </summary>
        public void Validate()
        {
            Music = m_bMusic;
            SoundFX = m_bSoundFX;
            KeyRepeat = m_bKeyRepeat;
            CardNumberBack = m_cardNumberBack;
            CardNumberFront = m_cardNumberFront;
        }
    }
}
