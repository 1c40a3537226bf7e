/*
 * Loads the game's music, card sounds and menu sounds once, and keeps their audio ids. Menu
 * widgets get ids through GetMenuSound, and other code reads the named id properties and plays
 * them through AudioMgr.
 */
using Libs.UI.Legacy;

namespace ClassicardLib.Client.View
{
    public class GameSoundMgr : ISoundManager
    {
	    private int m_music1Id;
        private int m_music2Id;
        private int m_tackleId;
        private int m_slideFastId;
        private int m_slideSlowId;
        private int m_pileDeckId;
        private int m_applauseId;
        private int m_awardId;
        private int m_moveSoundId   ;
        private int m_selectSoundId ;
        private int m_outSoundId;
        private Libs.Audio.AudioMgr m_audioMgr;

        /// <summary>
        /// Opens the XACT files (Content\Audio next to the program) and loads every cue once; a cue
        /// the sound bank lacks gets the invalid id, which plays nothing.
        /// </summary>
        public GameSoundMgr()
        {
            m_audioMgr = new Libs.Audio.AudioMgr();
            // The second argument is true only for the two music cues.
            m_music1Id = m_audioMgr.Load("music1", true);
            m_music2Id = m_audioMgr.Load("music2", true);
            m_tackleId = m_audioMgr.Load("tackle", false);
            m_slideFastId = m_audioMgr.Load("slideFast", false);
            m_slideSlowId = m_audioMgr.Load("slideSlow", false);
            m_pileDeckId = m_audioMgr.Load("pileDeck", false);
            m_applauseId = m_audioMgr.Load("applause", false);
            m_awardId = m_audioMgr.Load("award", false);
            m_moveSoundId = m_audioMgr.Load("menuMove", false);
            m_selectSoundId = m_audioMgr.Load("menuSelect", false);
            m_outSoundId = m_audioMgr.Load("menuOut", false);
        }

        #region ISoundManager Members
        public Libs.Audio.AudioMgr AudioMgr
        {
            get { return m_audioMgr; }
        }

        /// <summary>
        /// Select and Move have their own sounds. Every other MenuSound value gets the out sound.
        /// </summary>
        public int GetMenuSound(MenuSound sound)
        {
            switch (sound)
            {
                case MenuSound.Select:
                    return m_selectSoundId;
                case MenuSound.Move:
                    return m_moveSoundId;
                default:
                    return m_outSoundId;
            }
        }
        #endregion

        public int music1Id
        {
            get { return m_music1Id; }
        }

        public int music2Id
        {
            get { return m_music2Id; }
        }

        public int tackleId
        {
            get { return m_tackleId; }
        }

        public int slideFastId
        {
            get { return m_slideFastId; }
        }

        public int slideSlowId
        {
            get { return m_slideSlowId; }
        }

        public int pileDeckId
        {
            get { return m_pileDeckId; }
        }

        public int applauseId
        {
            get { return m_applauseId; }
        }

        public int awardId
        {
            get { return m_awardId; }
        }
    }
}
