/*
 * The core contract each view on a view manager's stack implements: event notification, button
 * input, per-frame update and draw, a close notification and disposal.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using BeltaRo.Input;

namespace Libs.UI.Legacy
{
    public interface IView
    {
        bool IsDisposed
        {
            get;
        }
        void OnEvent(ViewEvent viewEvent, bool b);
        void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed);
        void OnClose(IViewMgr viewMgr);
        void Update(IViewMgr viewMgr);
        void Draw();
        void Dispose();
    }
}
