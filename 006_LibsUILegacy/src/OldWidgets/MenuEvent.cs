/*
 * Events a legacy menu sends to its handlers; OnMenuEvent and OnButtonB are aliases of Select and
 * Back, and the two mouse events after them get values of their own.
 */
using Microsoft.Xna.Framework;

namespace Libs.UI.Legacy.OldWidgets
{
    public enum MenuEvent
    {
        EMenuEventUp,
        EMenuEventDown,
        EMenuEventLeft,
        EMenuEventRight,
        EMenuEventSelect,
        EMenuEventSelect2,
        EMenuEventSelectDev,
        EMenuEventBack,
        OnMenuEvent = EMenuEventSelect,
        OnButtonB = EMenuEventBack,
        OnMouseMoveFocus,
        OnMouseMovePosition,
    }
}
