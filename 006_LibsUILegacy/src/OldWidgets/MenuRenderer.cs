/*
 * Draws a vertical list of menu items using one sprite batch and one font loaded from content, and
 * animates their look before drawing. Update assigns colors, alpha and scale targets each frame
 * and makes the current item pulse between two scales. RenderMenu then draws, for each row, the
 * item's fading old captions, a black shadow, and the caption itself. CalcDimensions reports a
 * list's size as measured with the same font. Rows are 40 pixels apart both when measuring and
 * when drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Libs.Util.Xna;
using Microsoft.Xna.Framework.Content;

namespace Libs.UI.Legacy.OldWidgets
{
    public class MenuRenderer
    {
        /// <summary>
        /// Vertical distance in pixels between rows; CalcDimensions adds the same 40 per item.
        /// </summary>
        private const int Y_SPACING = 40;

        // data members
        private MenuManager m_menuMgr;

        private SpriteBatch m_spriteBatch;
        private SpriteFont  m_font;

        /// <summary>
        /// Overall opacity for the menu, which Update hands to every item.
        /// </summary>
        private float m_alpha;

        /// <summary>
        /// Records which way the current item's pulse last went: true after it was sent to 0.90,
        /// false after it returned to 1.0.
        /// </summary>
        private bool m_bScaleDown;

        


        // properties
        public float Alpha
        {
            get { return m_alpha; }
            set { m_alpha = value; }
        }

        public SpriteFont Font
        {
            get { return m_font; }
        }


        // constructor / destructor

        public MenuRenderer(	MenuManager menuMgr
							,	GraphicsDevice graphicsDevice
							,	ContentManager contentManager
						   )
        {
            m_menuMgr = menuMgr;

            m_spriteBatch = new SpriteBatch(graphicsDevice);
            m_font = contentManager.Load<SpriteFont>("Fonts/Pesca");
        }



        /// <summary>
        /// Width is the widest caption, rounded to whole pixels, and height is 40 per item whether
        /// or not its caption is null. With captions 120.4 and 98 pixels wide the result is 120 by
        /// 80; an empty list gives 0 by 0.
        /// </summary>
        public void CalcDimensions(MenuList menu, out int rPixelWidth, out int rPixelHeight)
        {
            rPixelWidth = 0;
            rPixelHeight = 0;

            float rPixelHeightFloat = 0;
            MenuItem menuItem;
            Vector2 v;

            for (int i = 0; i < menu.Count(); ++i)
            {
                menuItem = menu.ItemAt(i);
                String caption = menuItem.Caption();
                if (caption != null)
                {
                    v = m_font.MeasureString(caption);
                }
                else
                {
                    v = Vector2.Zero;
                }

                rPixelHeightFloat += 40;

                if (v.X >= rPixelWidth)
                {
                    rPixelWidth = (int)Math.Round(v.X);
                }
            }

            rPixelHeight = (int)Math.Round(rPixelHeightFloat);
        }





        // methods
        public void Update(MenuList menu)
        {
            if (menu == null)
            {
                return;
            }


            // 알파 처리
            bool bForceAlpha = false;

            // Below 0.99 the alpha is forced onto every item each frame, so the items take the
            // renderer's alpha directly instead of through their own alpha transition.
            if (m_alpha < 0.99f)
            {
                bForceAlpha = true;
            }


            Vector3 highlighted = new Vector3(1f, 1f, 1f);
            // The current item is drawn white and all others yellow.
            Vector3 regular = new Vector3(1f, 1f, 0f);

            int currentItemIdx;
            MenuItem currentItem = menu.CurrentItem(out currentItemIdx);

            int i;
            for (i = 0; i < menu.Count(); ++i)
            {
                MenuItem menuItem = menu.ItemAt(i);


                if (menuItem == currentItem)
                {
                    menuItem.Color = highlighted;
                }
                else
                {
                    menuItem.Color = regular;
                }


                menuItem.SetAlpha(bForceAlpha, m_alpha);

                // Only non-current items are reset to full scale; the current item's scale is
                // driven by the pulse below.
                if (menuItem != currentItem)
                {
                    menuItem.Scale = 1.0f;
                }


                menuItem.Update();
            }


            if (currentItem != null)
            {
                // Each time the current item's scale transition finishes, its target flips between
                // 0.90 and 1.0, which keeps it pulsing.
                if (currentItem.IsScaleCompleted())
                {
                    if (m_bScaleDown)
                    {
                        currentItem.Scale = 1.0f;
                        m_bScaleDown = false;
                    }
                    else
                    {
                        currentItem.Scale = 0.90f;
                        m_bScaleDown = true;
                    }
                }
            }

        }

        public void RenderMenu( MenuList menu
							, int xOffset
							, int yOffset
						  )
        {
            if (menu == null)
            {
                return;
            }


            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);


            int currentItemIdx;
            MenuItem currentItem = menu.CurrentItem(out currentItemIdx);

            int i;
            for (i = 0; i < menu.Count(); ++i)
            {
                MenuItem menuItem = menu.ItemAt(i);


                MenuItem.OldItems[] oldItems;
                int numOldItems;
                menuItem.GetOldItems(out oldItems, out numOldItems);

                // Old captions are drawn first, so the current caption and its shadow end up on
                // top of them.
                if (oldItems != null && numOldItems >= 0)
                {
                    for (int j = 0; j < numOldItems; ++j)
                    {
                        MenuItem.OldItems oldItem = oldItems[j];

                        Color textColor01;
                        float textScale_01;
                        String textCaption_01;

                        // Old items carry their own alpha inside the Vector4 color, while the live
                        // caption's alpha comes from its Alpha property.
                        textColor01 = new Color(oldItem.Color.Value);
                        textScale_01 = oldItem.Scale.Value;
                        textCaption_01 = oldItem.strCaption;

                        if (textCaption_01 != null)
                        {
                            Vector2 v_01 = m_font.MeasureString(oldItem.strCaption);
                            // The origin is set at half the text height on the left edge, so
                            // scaling grows around the left middle. Adding the same half height to
                            // the position keeps the unscaled text top at the row's y. For row 2
                            // with yOffset 100 and a 30-pixel-tall caption, the origin is (0, 15)
                            // and the drawn y is 15 + 100 + 80 = 195.
                            v_01.X = 0;
                            v_01.Y = v_01.Y / 2;

                            m_spriteBatch.DrawString(	m_font
                                                    ,	textCaption_01
                                                    ,	new Vector2(xOffset + 0, v_01.Y + yOffset + i * Y_SPACING)
                                                    ,	textColor01
                                                    ,	0.0f
                                                    , v_01
                                                    , textScale_01
                                                    , SpriteEffects.None
                                                    , 0.0f
                                                );

                        }
                    }
                }




                Vector3 rcol = menuItem.Color;
                float textScale = menuItem.Scale;
                Color textColor = new Color(rcol.X, rcol.Y, rcol.Z, menuItem.Alpha);
                Color textColor_shadow = new Color(0.0f, 0.0f, 0.0f, menuItem.Alpha);
                String textCaption = menuItem.Caption();

                if (textCaption != null)
                {
                    Vector2 v = m_font.MeasureString(textCaption);
                    v.X = 0;
                    v.Y = v.Y / 2;

                    // The shadow is drawn 2 pixels right and down, in black with the same alpha
                    // and scale. It is drawn before the caption so the caption covers it.
                    m_spriteBatch.DrawString(	m_font
											,	textCaption
											,	new Vector2(xOffset + 2, v.Y + 2 + yOffset + i * Y_SPACING)
											,	textColor_shadow
											,	0.0f
											, v
											, textScale
											, SpriteEffects.None
											, 0.0f
										);

                    m_spriteBatch.DrawString(	m_font
											,	textCaption
											,	new Vector2(xOffset + 0, v.Y + 0 + yOffset + i * Y_SPACING)
											,	textColor
											,	0.0f
											, v
											, textScale
											, SpriteEffects.None
											, 0.0f
										);
                }
            }


            m_spriteBatch.End();
        }

    }
}
