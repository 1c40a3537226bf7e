using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

using Libs.Audio;
using Libs.Audio.Music.Legacy;
using Libs.Audio.Sound.Legacy;
using Libs.Render.Serialize;
using Libs.UI.Legacy;

using ClassicardLib.Client.Properties;
using Libs.UI.Legacy.Render;
using Microsoft.Xna.Framework.Graphics;

namespace ClassicardLib.Client.View.Menu {
    /// <summary>
    /// Menu screen that shows the game controls. Each frame it forwards the update to its text
    /// rectangle list, so any scrolling or animation of that list advances only while this view is
    /// being updated.
    /// </summary>
    public class ControlsView : ViewBase {

        SpriteFont m_font;
        SpriteFont m_bigFont;

        TextRectList m_textRectList;

        Texture2D m_texture;

        Vector2 m_scrSize;
        Vector2 m_headlinePos;
        Vector2 m_ImagePos;
        Vector2 m_ShadowPos;

        List<TextRectList.stringPos> m_stringList;

        public override void Update(IViewMgr viewMgr) {

            // Called once per frame through the view manager; the text list must exist before the
            // first update.
            m_textRectList.Update();
        }
    }
}
