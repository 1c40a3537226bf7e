/*
 * Holds the music, sound-effect and key-repeat switches as public fields, each mirrored by a
 * property. SetToDefaults turns all three on, and Validate writes each field back through its own
 * property.
 */
namespace ClassicardLib.Client.Persistence {
    internal class GameOptionsTable1 {

        public bool m_bMusic;
        public bool m_bSoundFX;
        public bool m_bKeyRepeat;

 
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
    
        #endregion

        public void SetToDefaults() {
            Music = true;
            SoundFX = true;
            KeyRepeat = true;
        }

        /// <summary>
        /// The setters store whatever they are given, so this leaves every field as it is.
        /// </summary>
        public void Validate() {

            Music = m_bMusic;
            SoundFX = m_bSoundFX;
            KeyRepeat = m_bKeyRepeat;
        }
    }
}
