/*
 * Contract for a game hosted as a view: it takes button changes, updates and draws under a view
 * manager, reports when it wants to close, and is told about focus changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using BeltaRo.Input;

namespace Libs.UI.Legacy.Game
{
    public interface IViewGame
    {
        void Dispose();
        void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed);
        void Update(IViewMgr viewMgr);
        void Draw();

        bool DEBUG_HasPendingCmd { get; }
        bool CloseRequested { get; }
        void SetFocus(bool bHasFocus);
    }
}
