/*
 * Wraps the XNA XACT audio engine so that callers handle sounds through small integer handles
 * instead of Cue objects. The constructor loads the engine, two wave banks and a sound bank, and
 * takes the music and default categories. It then builds a fixed table of slots whose index equals
 * the handle. Load claims the first free slot and fetches a named cue into it. The playback
 * methods first check that the handle is in range and that its slot holds a cue. Update keeps the
 * engine advancing, and Unload stops and disposes a cue to free its slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Libs.Audio
{
    /// <summary>
    /// One handle's entry; whether it is in use is derived from its cue rather than stored
    /// separately.
    /// </summary>
    public class SoundSlot
    {
        private Cue     m_cue       = null;
        private int     m_soundID   = 0;
        /// <summary>
        /// Decides how stop and playStopping end the cue: music stops as authored, so any authored
        /// fade can play, while effects stop at once.
        /// </summary>
        private bool    m_bIsMusic  = false;
        private bool    m_bIsUsed   = false;

        public SoundSlot(int soundID)
        {
            m_bIsUsed  = false;
            m_soundID  = soundID;
            m_cue      = null;
        }

        public bool bInUse
        {
            get { return m_bIsUsed; }
        }
        public int soundId
        {
            get { return m_soundID; }
        }
        public Cue cue
        {
            get { return m_cue; }
            // Assigning any cue marks the slot used, and assigning null frees it; Unload relies on
            // the null to return the slot to findFreeSoundSlot.
            set { m_cue = value; m_bIsUsed = (m_cue == null ? false : true); }
        }
        public bool bIsMusic
        {
            get { return m_bIsMusic; }
            set { m_bIsMusic = value; }
        }
    }

    public class AudioMgr
    {
        /// <summary>
        /// The slot count, so valid handles run from 0 to 31. The paired checks ID &lt; m_maxID and
        /// ID &gt; m_invalidID (-1) therefore mean 0 &lt;= ID &lt;= 31.
        /// </summary>
        public const int m_maxID        = 32;
        public const int m_invalidID    = -1;
        SoundSlot[]          m_soundArray;

        /*
            Audio Engine
        */
        AudioEngine m_audioEngine;
        WaveBank    m_waveBank;
        WaveBank    m_waveBank2;
        SoundBank   m_soundBank;
        AudioCategory m_musicCategory;
        AudioCategory m_soundFxCategory;

        public AudioMgr()
        {
            m_audioEngine = new AudioEngine(@"Content\Audio\GameAudio.xgs");
            m_waveBank = new WaveBank(m_audioEngine, @"Content\Audio\Wave Bank.xwb");
            // Opened with the four-argument constructor, an offset of 0 and a packet size of 4, so
            // this bank streams.
            m_waveBank2 = new WaveBank(m_audioEngine, @"Content\Audio\Wave Bank 2.xwb", 0, 4);
            m_soundBank = new SoundBank(m_audioEngine, @"Content\Audio\Sound Bank.xsb");
            m_musicCategory = m_audioEngine.GetCategory("Music");
            m_soundFxCategory = m_audioEngine.GetCategory("Default");

            // Advances the engine once after the banks are opened, before any cue is requested.
            m_audioEngine.Update();

            m_soundArray = new SoundSlot[m_maxID];
            // Each slot's id equals its index, which lets findFreeSoundSlot return soundId
            // directly as the handle.
            for (int i = 0; i < m_maxID; i++)
                m_soundArray[i] = new SoundSlot(i);

        }

        public void Update()
        {
            m_audioEngine.Update();
        }

        private int findFreeSoundSlot()
        {
            int freeSoundSlot = m_invalidID;
            // Stops at the first free slot. If slots 0 and 1 are used and slot 2 is free, the
            // result is 2; if all 32 are used, it is -1.
            for (int i = 0; (i < m_maxID) && (freeSoundSlot == m_invalidID); i++)
            {
                if (!m_soundArray[i].bInUse)
                    freeSoundSlot = m_soundArray[i].soundId;
            }
            return freeSoundSlot;
        }

        public int Load(string cueName, bool bIsMusic)
        {
            int freeSoundSlot = findFreeSoundSlot();
            if (freeSoundSlot != m_invalidID)
            {
                m_soundArray[freeSoundSlot].bIsMusic = bIsMusic;
                try
                {
                    // An unknown cue name makes GetCue throw. The handler returns -1, and the slot
                    // stays free because its cue was never set.
                    m_soundArray[freeSoundSlot].cue = m_soundBank.GetCue(cueName);
                }
                catch
                {
                    freeSoundSlot = m_invalidID;
                }
            }
            return freeSoundSlot;
        }

        public bool Unload(int ID)
        {
            bool bUnloaded = false;
            // An out-of-range handle or an already free slot returns false and changes nothing.
            if ((ID < m_maxID) && (ID > m_invalidID) && (m_soundArray[ID].bInUse))
            {
                if (m_soundArray[ID].cue.IsPlaying)
                {
                    m_soundArray[ID].cue.Stop(AudioStopOptions.Immediate);
                }
                // The cue is disposed before the slot is cleared, so the slot never keeps a
                // disposed cue.
                m_soundArray[ID].cue.Dispose();
                m_soundArray[ID].cue = null;
                bUnloaded = true;
            }

            return bUnloaded;
        }

        public void play(int ID)
        {
            if ((ID < m_maxID) && (ID > m_invalidID)&& (m_soundArray[ID].bInUse))
            {
               // XACT cues cannot be played again once stopped, so a fresh cue of the same name is
               // fetched on every play; the previous cue is disposed once it has ended, while one
               // still playing is left to sound on beside the new one.
               Cue oldCue = m_soundArray[ID].cue;
               m_soundArray[ID].cue = m_soundBank.GetCue(oldCue.Name);
               if (!oldCue.IsPlaying)
               {
                   oldCue.Dispose();
               }
               m_soundArray[ID].cue.Play();
            }
        }

        public void stop(int ID)
        {
            // A cue that is not playing is left alone.
            if ((ID < m_maxID) && (ID > m_invalidID)&& (m_soundArray[ID].bInUse) && (m_soundArray[ID].cue.IsPlaying))
            {
                if (m_soundArray[ID].bIsMusic)
                    m_soundArray[ID].cue.Stop(AudioStopOptions.AsAuthored);
                else
                    m_soundArray[ID].cue.Stop(AudioStopOptions.Immediate);
            }
        }

        /// <summary>
        /// Unlike play, this stops the current sound first and then starts a fresh cue. A music cue
        /// may still be fading as the new one begins.
        /// </summary>
        public void playStopping(int ID)
        {
            if ((ID < m_maxID) && (ID > m_invalidID) && (m_soundArray[ID].bInUse))
            {
                if (m_soundArray[ID].cue.IsPlaying)
                {
                    if (m_soundArray[ID].bIsMusic)
                        m_soundArray[ID].cue.Stop(AudioStopOptions.AsAuthored);
                    else
                        m_soundArray[ID].cue.Stop(AudioStopOptions.Immediate);
                }
                // A new cue is fetched because a stopped cue cannot be restarted; with music
                // fading as authored, the old cue's fade may still be heard while the new one
                // starts, so the old cue is disposed only once it no longer plays.
                Cue oldCue = m_soundArray[ID].cue;
                m_soundArray[ID].cue = m_soundBank.GetCue(oldCue.Name);
                if (!oldCue.IsPlaying)
                {
                    oldCue.Dispose();
                }
                m_soundArray[ID].cue.Play();
            }
        }
        public void pause(int ID)
        {
            // Only a playing cue is paused, and resume acts only on a paused one. Calling either
            // in the wrong state does nothing.
            if ((ID < m_maxID) && (ID > m_invalidID) && (m_soundArray[ID].bInUse) && (m_soundArray[ID].cue.IsPlaying))
            {
                m_soundArray[ID].cue.Pause();
            }
        }

        public void resume(int ID)
        {
            if ((ID < m_maxID) && (ID > m_invalidID) && (m_soundArray[ID].bInUse) && (m_soundArray[ID].cue.IsPaused))
            {
                m_soundArray[ID].cue.Resume();
            }
        }

        public bool isPlaying(int ID)
        {
            bool bIsPlaying = false;
            if ((ID < m_maxID) && (ID > m_invalidID) && (m_soundArray[ID].bInUse) && (m_soundArray[ID].cue.IsPlaying))
                bIsPlaying = true;

            return bIsPlaying;
        }
        
        /// <summary>
        /// Sets the volume of the whole category, so it affects every cue in that category at once
        /// rather than a single handle.
        /// </summary>
        public void setMusicVolume(float volume)
        {
            m_musicCategory.SetVolume(volume);
        }
        
        public void setSoundFxVolume(float volume)
        {
           m_soundFxCategory.SetVolume(volume);
        }

    }


}
