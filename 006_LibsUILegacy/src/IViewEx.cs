/*
 * Extends a view with its render mode relative to views below it, an alpha the manager can set,
 * and a resident flag with a separate ResidentUpdate entry point.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

namespace Libs.UI.Legacy
{
    public interface IViewEx : IView
    {
        ViewRenderMode RenderMode
        {
            get;
        }
        float ViewAlpha
        {
            get;
            set;
        }
        bool IsResident
        {
            get;
            set;
        }
        void ResidentUpdate(IViewMgr viewMgr);
    }
}
