/*
 * Widget that holds a list of TextCoords and a font; Update defers to the widget base, and Draw
 * renders nothing.
 */
using System.Collections.Generic;
using Libs.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.components;
using BeltaRo.UI.Widgets;
using BeltaRo.UI;


namespace Libs.UI.Legacy.Render
{
    class TextList:AWidget
    {
        private List<TextCoords> m_textList;
        private SpriteFont m_font;
        public TextList(WindowBaseServices baseServices, List<TextCoords> textList, SpriteFont font)
            : base(baseServices)
        {
            m_textList = textList;
            m_font = font;
        }

        public override void Update()
        {
            base.Update();
        }

        public override void Draw()
        {
 
        }

    }

}
