/*
 * Holds the music, sound-effect and key-repeat switches and a card back number as public fields,
 * each mirrored by a property. SetToDefaults turns the three switches on and sets card back 0, and
 * Validate writes each field back through its property.
 */
namespace ClassicardLib.Client.Persistence {
    internal class GameOptionsTable2 {

        public bool m_bMusic;
        public bool m_bSoundFX;
        public bool m_bKeyRepeat;

        public int m_cardNumberBack;

        #region Properties

        public bool Music {
            get { return m_bMusic; }
            set { m_bMusic = value; }
        }

        public bool SoundFX {
            get { return m_bSoundFX; }
            set { m_bSoundFX = value; }
        }

        public bool KeyRepeat {
            get { return m_bKeyRepeat; }
            set { m_bKeyRepeat = value; }
        }
    
        public int CardNumberBack {
            get { return m_cardNumberBack; }
            set { m_cardNumberBack = value; }
        }
        #endregion

        public void SetToDefaults() {
            Music = true;
            SoundFX = true;
            KeyRepeat = true;
            CardNumberBack = 0;
        }

        /// <summary>
        /// The setters store values as given, so every field, the card back number included, keeps
        /// the value it had.
        /// </summary>
        public void Validate() {

            Music = m_bMusic;
            SoundFX = m_bSoundFX;
            KeyRepeat = m_bKeyRepeat;
            CardNumberBack = m_cardNumberBack;
        }

    }
}
