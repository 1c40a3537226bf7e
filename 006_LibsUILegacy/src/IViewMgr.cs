/*
 * Contract for the view stack: push with an optional transition, close or remove a view, close
 * every view above one, test whether a view is present, and reach the virtual gamepad, button
 * repeat and the controlling-player setting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Input;

namespace Libs.UI.Legacy
{
    public interface IViewMgr
    {
        void Push(IView view);
        void Push(IView view, ViewEffect viewEffect);
        void Close(IView view);
        void CloseAllAbove(IView view);
        bool Exists(IView view);
        void Remove(IView view);

        IVirtualGamepad GamePad
        {
            get;
        }
        bool SYS_ButtonRepeat
        {
            get;
            set;
        }
        void SYS_SetControllingPlayerNow(bool bInControl);
    }
}
