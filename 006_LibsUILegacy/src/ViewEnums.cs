/*
 * Enumerations shared by views and the view manager: transition effects, event kinds and render
 * modes, several with alias names that share one underlying value.
 */
namespace Libs.UI.Legacy
{
    public enum ViewEffect
    {
        None,
        Fade,
        Scroll,
        OLD_LEFT = Scroll,
    }

    public enum ViewEvent
    {
        ViewportResized,
        Focus,
        ViewOpened = Focus,
        ViewState = Focus,
        gameFocusMgmt = Focus,
    }

    public enum ViewRenderMode
    {
        Solid,
        Transparent,
        TransparentSingleton,
        Opaque = Solid,
        Exclusive = Solid,
        RenderOnPresent = TransparentSingleton,
    }
}
