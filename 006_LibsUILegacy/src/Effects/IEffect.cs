/*
 * Contract for a timed fade: SetType sets direction, duration and the fullscreen flag, then Update
 * advances it until IsCompleted.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Libs.UI.Legacy.Effects
{
    public interface IEffect
    {
        bool IsCompleted
        {
            get;
        }
        void SetType(bool bFadeIn, int time, bool bFullscreenFade);
        bool Update();
    }
}
