/*
 * Settings a menu reads for its layout defaults (centering and offset), the number of transition
 * steps, controller monitoring and key repeat.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Libs.UI.Legacy
{
    public interface IMenuConfig
    {
        bool DefaultForceCenterMenuX { get; }
        bool DefaultForceCenterMenuY { get; }
        Point DefaultMenuOffset { get; }
        int MenuTransitionSteps { get; }
        bool MonitorControllers { get; }
        bool KeyRepeat { get; }
    }
}
