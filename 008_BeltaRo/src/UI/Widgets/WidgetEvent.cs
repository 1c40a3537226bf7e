namespace BeltaRo.UI.Widgets
{
    /// <summary>
    /// What a widget reports through its OnEvent: focus moves it makes itself, and the commands
    /// its owner sends through it (SendEvent) so that one handler sees both.
    /// </summary>
    public enum WidgetEvent
    {
        /// <summary>
        /// The focus moved up, to an earlier item.
        /// </summary>
        Up,
        /// <summary>
        /// The focus moved down, to a later item.
        /// </summary>
        Down,
        /// <summary>
        /// The widget's owner is asked to close (back).
        /// </summary>
        Close,
        /// <summary>
        /// The focused item is chosen with the first confirm button.
        /// </summary>
        Execute,
        /// <summary>
        /// The focused item is chosen with the second confirm button.
        /// </summary>
        Execute2,
        /// <summary>
        /// The developer button was pressed on the widget.
        /// </summary>
        Debug,
        /// <summary>
        /// The value of the focused item is to be lowered (left).
        /// </summary>
        BeginValueDecrease,
        /// <summary>
        /// The value of the focused item is to be raised (right).
        /// </summary>
        BeginValueIncrease,

        // Second names used by some callers for the same events.
        FocusUp = Up,
        FocusDown = Down,
        Select = Execute,
    }
}
