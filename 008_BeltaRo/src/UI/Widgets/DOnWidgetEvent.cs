namespace BeltaRo.UI.Widgets
{
    /// <summary>
    /// Receives a widget's events; sender is the widget that raised it.
    /// </summary>
    public delegate void DOnWidgetEvent(object sender, WidgetEvent widgetEvent);
}
