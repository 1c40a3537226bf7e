/*
 * Callback signature for legacy menu events, given the menu, the item concerned and the event.
 */
using Microsoft.Xna.Framework;

namespace Libs.UI.Legacy.OldWidgets
{
    public delegate void MenuEventHandler(MenuList menu, MenuItem item, MenuEvent menuEvent);
}
