namespace Libs.UI.Legacy
{
    public enum ViewEffect
    {
        None,
        Fade,
        Scroll,
    }

    public enum ViewEvent
    {
        ViewportResized,
        Focus,
    }

    /// <summary>
    /// TransparentSingleton differs from Transparent only in how the manager treats it.
    /// </summary>
    public enum ViewRenderMode
    {
        Solid,
        Transparent,
        TransparentSingleton,
    }
}
