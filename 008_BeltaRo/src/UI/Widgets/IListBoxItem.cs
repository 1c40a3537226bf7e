using Microsoft.Xna.Framework;

using BeltaRo.Transition;

namespace BeltaRo.UI.Widgets
{
    /// <summary>
    /// One text entry of a ListBox or Grid, as handed out by their Add: its caption, where and how
    /// it is drawn, and a tag for the owner's own use.
    /// </summary>
    public interface IListBoxItem
    {
        /// <summary>
        /// The text drawn for the item.
        /// </summary>
        string Caption { get; set; }

        /// <summary>
        /// Pixels the caption is moved right from the item's left edge.
        /// </summary>
        int XOffset { get; set; }

        /// <summary>
        /// Drawing scale of the caption; setting it starts a transition towards it.
        /// </summary>
        float Scale { get; set; }

        /// <summary>
        /// A copy of the scale transition, to ask whether it is done or where it stands.
        /// </summary>
        TransitionValue ScaleStruct { get; }

        /// <summary>
        /// Colour of the caption, RGBA in 0..1.
        /// </summary>
        Vector4 Color { get; set; }

        /// <summary>
        /// Any object the owner keeps with the item.
        /// </summary>
        object Tag { get; set; }
    }
}
