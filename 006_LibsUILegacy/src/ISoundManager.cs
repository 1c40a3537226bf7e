/*
 * Maps menu actions to sound identifiers and exposes the audio manager; Back is an alias of Out,
 * so both map to the same sound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Libs.Util;

namespace Libs.UI.Legacy
{
    public enum MenuSound
    {
	    Select,
	    Move,
	    Out,
	    Back = Out,
    };
    
    public interface ISoundManager
    {
        int GetMenuSound(MenuSound sound);
        Libs.Audio.AudioMgr AudioMgr
        {
            get;
        }
    }
}
