/*
 * Widget that draws a fixed list of strings at their own positions, each with a drop shadow, using
 * the sprite batch from the window services. TextColor and ShadowColor can be changed between
 * frames.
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
    public class TextRectList : AWidget
    {
        private SpriteFont m_font;
        private GraphicsDevice m_device;
        private SpriteBatch m_spriteBatch;
        private List<TextRectList.stringPos> m_stringList;
        /// <summary>
        /// Shadow offset: each string's shadow is drawn 2 pixels right and 2 pixels down from the
        /// text.
        /// </summary>
        private Vector2 m_shadowPos = new Vector2(2, 2);
        private Color m_color = Color.White;
        private Color m_sColor = Color.Black;

        public Color TextColor
        {
            get { return m_color; }
            set { m_color = value; }
        }

        public Color ShadowColor
        {
            get { return m_sColor; }
            set { m_sColor = value; }
        }

        public struct stringPos
        {
            public Vector2 stringPosition;
            public string text;
            public bool bBigText;
        }

        public TextRectList(WindowBaseServices baseServices, SpriteFont font,
                                        int transitionSteps, List<stringPos> stringList)
            : base(baseServices)
        {
            m_device = baseServices.Device;
            m_spriteBatch = baseServices.SpriteBatch;
            m_font = font;
            // The caller's list is kept by reference, so later changes to it show up on the next
            // Draw; TrimExcess also shrinks that same list's capacity.
            m_stringList = stringList;
            m_stringList.TrimExcess();


        }

        public override void Update()
        {
            base.Update();
        }

        public override void Draw()
        {

            m_spriteBatch.Begin();
            for (int i = 0; i < m_stringList.Count; i++)
            {
                // The shadow is drawn first so that the main text lands on top of it.
                m_spriteBatch.DrawString(m_font, m_stringList[i].text, m_stringList[i].stringPosition + m_shadowPos, m_sColor);
                m_spriteBatch.DrawString(m_font, m_stringList[i].text, m_stringList[i].stringPosition, m_color);
            }
            m_spriteBatch.End();



        }
    }
}
