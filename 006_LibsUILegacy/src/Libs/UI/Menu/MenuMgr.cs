using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Libs.UI.Legacy.OldWidgets;

namespace Libs.UI.Menu
{
    /// <summary>
    /// The old widgets' MenuManager under the name the game views hold it by.
    /// </summary>
    public class MenuMgr : MenuManager
    {
        public MenuMgr(MenuEventHandler eventHandler, GraphicsDevice graphicsDevice, ContentManager contentManager)
            : base(eventHandler, graphicsDevice, contentManager)
        {
        }
    }
}
