/*
 * Shows the controls help screen: the controller picture centred on the viewport, a shadowed
 * headline above it and a label for each button around it. The constructor works out every
 * position once, from the viewport size, the picture size and measured text widths. It gathers the
 * labels into a list that a TextRectList then draws and updates. Draw renders the picture and the
 * headline in one sprite batch and then lets the text list draw itself; Update only advances the
 * text list. Pressing a back, confirm or start button closes the view through the view manager.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

using Libs.Audio;
using Libs.UI.Legacy;

using ClassicardLib.Properties;
using Libs.UI.Legacy.Render;
using Microsoft.Xna.Framework.Graphics;

namespace ClassicardLib.Client.View.Menu {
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

        SpriteBatch m_spriteBatch;

        /// <summary>
        /// The controller picture in the middle of the screen under the headline, with what each
        /// button does written to its left and right and below it.
        /// </summary>
        public ControlsView(ClassicardLib.Client.View.GameBaseServices baseServices, Texture2D texture) {
            m_font = baseServices.TexMgr.FontSmall;
            m_bigFont = baseServices.TexMgr.FontBig;
            m_texture = texture;
            m_spriteBatch = baseServices.SpriteBatch;
            m_scrSize = new Vector2(baseServices.Device.Viewport.Width, baseServices.Device.Viewport.Height);

            // Centred horizontally, one tenth of the way down. Example: a 1280-wide screen and a
            // headline 300 wide give x = (1280 - 300) / 2 = 490.
            m_headlinePos = new Vector2((m_scrSize.X - m_bigFont.MeasureString(Strings.TEXT_CONTROLS).X) / 2.0f, m_scrSize.Y * 0.1f);
            // The shadow sits 2 pixels right and down; it is drawn first, in black, so the white
            // headline lies over it.
            m_ShadowPos = m_headlinePos + new Vector2(2.0f, 2.0f);
            // The int casts put the picture on whole pixels. Example: 1280 - 501 = 779, and 779 /
            // 2 = 389 in integer division.
            m_ImagePos = new Vector2((int)(m_scrSize.X - texture.Width) / 2, (int)(m_scrSize.Y - texture.Height) / 2);

            // Left of the picture: the triggers, the stick and Back; right of it: Y, A and B;
            // under it: Start.
            float left = m_ImagePos.X - 20.0f;
            // Labels on the left end 20 pixels before the picture, and labels on the right start
            // 20 pixels after it.
            float right = m_ImagePos.X + texture.Width + 20.0f;
            float top = m_ImagePos.Y;
            // The three labels on each side sit at the top, one third and two thirds of the
            // picture's height.
            float third = texture.Height / 3.0f;
            m_stringList = new List<TextRectList.stringPos>();
            AddString(Strings.TEXT_CONTROL_ZOOM, left, top, true);
            AddString(Strings.TEXT_CONTROL_LEFTRIGHT_FOR_SELECTING_CARD, left, top + third, true);
            AddString(Strings.TEXT_CONTROL_SHOW_SCORE, left, top + 2 * third, true);
            AddString(Strings.TEXT_CONTROL_PLAYER_MENU, right, top, false);
            AddString(Strings.TEXT_CONTROL_SELECT_CARD, right, top + third, false);
            AddString(Strings.TEXT_CONTROL_EXIT_GAME, right, top + 2 * third, false);
            // The x passed is the right edge of a label centred on the screen: (W + w) / 2 - w =
            // (W - w) / 2. The label sits 10 pixels under the picture.
            AddString(Strings.TEXT_CONTROL_PAUSE, (m_scrSize.X + m_font.MeasureString(Strings.TEXT_CONTROL_PAUSE).X) / 2.0f, top + texture.Height + 10.0f, true);

            // The text list gets the menu transition step count from the config.
            m_textRectList = new TextRectList(new BeltaRo.UI.Widgets.WindowBaseServices(baseServices.Device, m_font, baseServices.ContentMgr, baseServices.Config.MenuTransitionSteps),
                m_font, baseServices.Config.MenuTransitionSteps, m_stringList);
        }

        /// <summary>
        /// A label that ends at x (right aligned) or starts there.
        /// </summary>
        private void AddString(string text, float x, float y, bool bRightAligned) {
            TextRectList.stringPos pos;
            pos.text = text;
            pos.bBigText = false;
            // A right-aligned label starts one measured text width before x, so its end lands on
            // x.
            pos.stringPosition = new Vector2(bRightAligned ? x - m_font.MeasureString(text).X : x, y);
            m_stringList.Add(pos);
        }

        /// <summary>
        /// B, Back, A or Start go back.
        /// </summary>
        public override void OnButtonStatusChanged(IViewMgr viewMgr, BeltaRo.Input.VirtualButtons btn, bool bPressed) {
            // Only presses count; releases are ignored.
            if (bPressed && (btn == BeltaRo.Input.VirtualButtons.ButtonBack1 || btn == BeltaRo.Input.VirtualButtons.ButtonBack2
                || btn == BeltaRo.Input.VirtualButtons.ButtonConfirm1 || btn == BeltaRo.Input.VirtualButtons.ButtonStart)) {
                viewMgr.Close(this);
            }
        }

        public override void Draw() {
            // The picture is drawn before the headline, so the headline lies on top where they
            // overlap.
            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            m_spriteBatch.Draw(m_texture, m_ImagePos, Color.White);
            m_spriteBatch.DrawString(m_bigFont, Strings.TEXT_CONTROLS, m_ShadowPos, Color.Black);
            m_spriteBatch.DrawString(m_bigFont, Strings.TEXT_CONTROLS, m_headlinePos, Color.White);
            m_spriteBatch.End();
            // The text list draws after End, in its own pass.
            m_textRectList.Draw();
        }

        public override void Update(IViewMgr viewMgr) {

            m_textRectList.Update();
        }
    }
}
