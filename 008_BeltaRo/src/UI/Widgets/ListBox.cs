/*
 * A scrolling vertical list of text captions with one selected item. MoveUp, MoveDown and
 * SelectedIdx change the selection. Update then works out how many full rows fit, lets
 * CalcViewArea pick the scroll target and the visible index range, pulses the selected item's
 * scale and fades the scroll arrows. Draw relies on the fields Update computes, so Update must run
 * first. Draw narrows the device viewport to the row area, draws each visible caption over a black
 * shadow, adds the arrows and restores the viewport.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using BeltaRo.Transition;

using IG = Microsoft.Xna.Framework.Input;

namespace BeltaRo.UI.Widgets
{
    public class ListBox : AWidget
    {
        const int ARROW_WIDTH = 32;
        const int ARROW_HEIGHT = 32;

        public enum FieldAlignment { Left, Center, Right }
        FieldAlignment m_fieldAlignment = FieldAlignment.Left;
        TransitionValue m_arrowAlphaUp;
        TransitionValue m_arrowAlphaDown;
        /// <summary>
        /// One entry: a caption, a colour, a horizontal offset, a Tag for callers and a
        /// TransitionValue for its animated scale, which starts at 1.
        /// </summary>
        class ListBoxItem : IListBoxItem
        {
            string m_strCaption;
            object m_tag;
            int m_xOffset;
            Vector4 m_color;
            TransitionValue m_scale;

            #region IListBoxItem Members
            public string Caption { get { return m_strCaption; } set { m_strCaption = value; } }
            public int XOffset { get { return m_xOffset; } set { m_xOffset = value; } }
            public float Scale { get { return m_scale.Value; } set { m_scale.Value = value; } }
            public TransitionValue ScaleStruct { get { return m_scale; } }
            public Vector4 Color { get { return m_color; } set { m_color = value; } }
            public object Tag { get { return m_tag; } set { m_tag = value; } }

            #endregion

            public ListBoxItem(string strCaption, int maxSteps, int maxZoomSteps)
            {
                m_strCaption = strCaption;
                m_xOffset = 0;
                m_scale = new TransitionValue(maxZoomSteps);
                m_scale.ActualValue = 1.0f;
                m_color = new Vector4(0.0f, 0.0f, 0.0f, 1.0f);
            }                        
            public void Update()
            {
                m_scale.Update();
            }
        }
        List<ListBoxItem> m_items = new List<ListBoxItem>();
        int m_selectedIdx;
        #region Font Props
        int m_fontHeight;
        int m_numItems;
        int m_itemHeight;
        int m_offsetY;
        int m_maxSteps;
        int m_maxZoomSteps;
        LinearTransitionValue m_virtualY;
        #endregion

        SpriteFont m_font;
        Vector4 m_color;
        Vector4 m_colorSelected;
        int m_beginItemIdx;
        int m_endItemIdx;
        Texture2D m_texArrow;
        float m_arrowUpAngle;
        bool m_bAutoCenterX;
        bool m_bAutoCenterY;
        bool m_bWrapAround;

        public bool AutoCenterX { get { return m_bAutoCenterX; } set { m_bAutoCenterX = value; } }
        public bool AutoCenterY { get { return m_bAutoCenterY; } set { m_bAutoCenterY = value; } }
        public FieldAlignment Alignment { get { return m_fieldAlignment; } set { m_fieldAlignment = value; } }
        public SpriteFont Font
        {
            get { return m_font; }
            set
            {
                m_font = value;
                // Row height is the rounded measured height of the upper and lower case alphabet;
                // every row and scroll calculation divides or multiplies by it, so it must be
                // positive.
                m_fontHeight = (int) Math.Round(m_font.MeasureString("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz").Y);
            }
        }
        public Vector4 Color { get { return m_color; } set { m_color = value; } }
        public Vector4 ColorSelected { get { return m_colorSelected; } set { m_colorSelected = value; } }
        public int Count { get { return m_items.Count; } }

        public int SelectedIdx
        {
            get { return m_selectedIdx; }
            set
            {
                // Out-of-range values select index 0, and on an empty list every value does.
                m_selectedIdx = (value >= 0 && value < m_items.Count) ? value : 0;                
            }
        }

        public IListBoxItem Selected
        {
            get
            {
                if (m_items.Count > 0)
                    return m_items[m_selectedIdx];
                return null;
            }
        }

        public Texture2D ArrowTexture { get { return m_texArrow; } set { m_texArrow = value; } }
        public float ArrowUpAngle { get { return m_arrowUpAngle; } set { m_arrowUpAngle = value; } }

        public ListBox(WindowBaseServices baseServices, bool bWrapAround, int maxSteps)
            : base(baseServices)
        {
            m_arrowAlphaUp = new TransitionValue(maxSteps);
            m_arrowAlphaDown = new TransitionValue(maxSteps);
            m_bWrapAround = bWrapAround;
            m_maxSteps = maxSteps;
            m_maxZoomSteps = 60;
            Font = baseServices.DefaultFont;
            m_virtualY = new LinearTransitionValue(m_maxSteps);
        }
                
        public void Clear()
        {
            m_items.Clear();
            m_selectedIdx = 0;
            m_virtualY.ActualValue = 0.0f;
        }

        public IListBoxItem Add(string strItem)
        {            
            ListBoxItem newItem = new ListBoxItem(strItem, m_maxSteps, m_maxZoomSteps);
            m_items.Add(newItem);
            return newItem;
        }

        public void Remove(IListBoxItem item)
        {
            // The cast throws for an IListBoxItem this list did not create; an item that is not in
            // the list is ignored.
            int idx = m_items.IndexOf((ListBoxItem) item);
            if (idx >= 0)
            {
                m_items.RemoveAt(idx);
                // This only clamps. Removing an item before the selection leaves the index
                // unchanged, so the next item becomes selected. Removing a selected last item
                // moves the selection to the new last item, and an emptied list gets 0.
                if (m_selectedIdx >= Count)
                    m_selectedIdx = Count - 1;
                if (m_selectedIdx < 0)
                    m_selectedIdx = 0;
            }
        }

        public int IndexOf(IListBoxItem item)
        {
            return m_items.IndexOf((ListBoxItem)item);
        }

        public IListBoxItem At(int idx)
        {
            return m_items[idx];
        }        

        public void MoveUp()
        {
            int oldSelected = m_selectedIdx;

            m_selectedIdx--;
            if (m_selectedIdx < 0)
            {
                // With wrap-around, going up from the first item selects the last; without it the
                // selection stays at 0. The second check covers an empty list, where Count - 1 is
                // -1.
                m_selectedIdx = m_bWrapAround ? (m_items.Count - 1) : 0;
                if (m_selectedIdx < 0)
                    m_selectedIdx = 0;
            }

            // Fires only on a real change, so MoveUp on the first item without wrap-around sends
            // nothing.
            if (oldSelected != m_selectedIdx)
                SendEvent(WidgetEvent.Up);
        }
        public void MoveDown()
        {            
            int oldSelected = m_selectedIdx;

            m_selectedIdx++;
            if (m_selectedIdx >= m_items.Count)
            {
                // Mirrors MoveUp: moving past the end goes to 0 with wrap-around, or stays on the
                // last item without it.
                m_selectedIdx = m_bWrapAround ? 0 : (m_items.Count - 1);
                if (m_selectedIdx < 0)
                    m_selectedIdx = 0;
            }

            if (oldSelected != m_selectedIdx)
                SendEvent(WidgetEvent.Down);
        }
        
        public override void Update()
        {
            int totalHeight = Height;
            
            // Only whole rows count: a 100-pixel height with 24-pixel rows gives 4 rows and a
            // 96-pixel row area.
            m_numItems = totalHeight / m_fontHeight;
            m_itemHeight = m_numItems * m_fontHeight;
            
            CalcViewArea();

            int selIdx = SelectedIdx;
            int width = Width;
            for (int i = 0; i < m_items.Count; i++)
            {
                ListBoxItem item = m_items[i];
                
                if (i != selIdx)
                {
                    item.Scale = 1.0f;
                    item.Color = m_color;
                }
                else 
                {
                    // Animate
                    TransitionValue uss = item.ScaleStruct;
                    // Each time the scale transition finishes, its target flips between 0.9 and
                    // 1.0, so the selected item keeps pulsing; the other items return to 1.0 and
                    // the plain colour.
                    if (uss.IsCompleted)
                        item.Scale = uss.IsEqual(0.9f) ? 1.0f : 0.9f;
                    item.Color = m_colorSelected;
                }

                if (m_bAutoCenterX)
                {
                    Vector2 size = Font.MeasureString(item.Caption);
                    // Centres the caption at its unscaled size; the pulsing scale is not taken
                    // into account.
                    item.XOffset = (int)((width - size.X) / 2);
                }

                item.Update();
            }

            // The arrows show at 0.6 alpha only when rows are hidden above or below the range that
            // CalcViewArea has just computed.
            m_arrowAlphaUp.Value = (m_beginItemIdx == 0) ? 0.0f : 0.6f;
            m_arrowAlphaDown.Value = (m_beginItemIdx + m_numItems >= m_items.Count) ? 0.0f : 0.6f;
            m_arrowAlphaUp.Update();
            m_arrowAlphaDown.Update();

            m_virtualY.Update();

            base.Update();
        }

        public override void Draw()
        {
            GraphicsDevice device = BaseServices.Device;
            Viewport deviceViewport = device.Viewport;
            SpriteBatch spriteBatch = BaseServices.SpriteBatch;

            Rectangle rect = ScreenSpaceRect;
            Viewport vpNew = deviceViewport;
            vpNew.X = rect.X;
            // The viewport covers only the full rows, shifted down by m_offsetY, so the
            // SpriteBatch coordinates below are relative to it and captions outside it are
            // clipped.
            vpNew.Y = rect.Y + m_offsetY;
            vpNew.Width = rect.Width;
            vpNew.Height = m_itemHeight;
            device.Viewport = vpNew;

            Vector2 fontpos = new Vector2(0.0f, -m_virtualY.Value);
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            
            ListBoxItem item;
            Color backColor;
            Vector4 color;

            float offsetAdd = Alpha;
            fontpos.Y += m_fontHeight * m_beginItemIdx;
            float scale;
            Vector2 pos;
            Color backColor2 = new Color(0.0f, 0.0f, 0.0f, offsetAdd);
            for (int i = m_beginItemIdx; i < m_endItemIdx; i++)
            {
                item = m_items[i];
                color = item.Color;
                scale = item.Scale;
                backColor = new Color(color.X, color.Y, color.Z, offsetAdd * color.W);

                pos = fontpos;
                pos.X += item.XOffset + 2;
                // Keeps a scaled caption vertically centred in its row: a 24-pixel row at scale
                // 0.9 moves the caption down 1.2 pixels. The extra 2 pixels place the shadow and
                // are taken back below for the caption itself.
                pos.Y += ((m_fontHeight - m_fontHeight * scale) / 2.0f + 2.0f);                
                spriteBatch.DrawString(m_font, item.Caption, pos, backColor2, 0.0f, Vector2.Zero, scale, SpriteEffects.None, 0.0f);
                
                pos.X -= 2.0f;
                pos.Y -= 2.0f;
                spriteBatch.DrawString(m_font, item.Caption, pos, backColor, 0.0f, Vector2.Zero, scale, SpriteEffects.None, 0.0f);

                fontpos.Y += m_fontHeight;
            }

            if (m_texArrow != null)
            {
                Vector2 arrowOrigin = new Vector2(m_texArrow.Width / 2, m_texArrow.Height / 2);
                Color arrowUpColor = new Color(1, 1, 1, m_arrowAlphaUp.Value);
                Color arrowDownColor = new Color(1, 1, 1, m_arrowAlphaDown.Value);
                // The rectangle's X and Y mark where the texture centre lands, so each 32×32 arrow
                // sits flush with the right edge, one at the top of the row area and one at the
                // bottom; the down arrow is the up arrow turned by pi.
                Rectangle arrowUpScreenRect = new Rectangle(vpNew.Width - (ARROW_WIDTH / 2), 0 + (ARROW_HEIGHT / 2), ARROW_WIDTH, ARROW_HEIGHT);
                Rectangle arrowDownScreenRect = new Rectangle(vpNew.Width - (ARROW_WIDTH / 2), vpNew.Height - (ARROW_HEIGHT / 2), ARROW_WIDTH, ARROW_HEIGHT);
                spriteBatch.Draw(m_texArrow, arrowUpScreenRect, null, arrowUpColor, m_arrowUpAngle, arrowOrigin, SpriteEffects.None, 0.0f);
                spriteBatch.Draw(m_texArrow, arrowDownScreenRect, null, arrowDownColor, m_arrowUpAngle + MathHelper.Pi, arrowOrigin, SpriteEffects.None, 0.0f);
            }

            // End comes before the viewport is restored because a batch begun this way draws its
            // sprites at End, which must still use the narrowed viewport.
            spriteBatch.End();
            device.Viewport = deviceViewport;
        }

        private void CalcViewArea()
        {
            int maxPossibleTopHeight = m_items.Count * m_fontHeight;
            // Vertical centring offset: with a 100-pixel height and 24-pixel rows, 4 or more items
            // fill 96 pixels and m_offsetY is 2, while 2 items fill 48 pixels and m_offsetY is 26.
            int desiredTopHeight = (m_numItems <= m_items.Count) ? m_itemHeight : maxPossibleTopHeight;
            int freeSpace = Height - desiredTopHeight;
            m_offsetY = freeSpace / 2;
            
            int prevVirtualY = (int) Math.Round(m_virtualY.ActualValue);
            int prevVirtualYBottom = prevVirtualY + m_itemHeight;     
            int selectedItemYTop = m_selectedIdx * m_fontHeight;

            // The list scrolls only when the selection leaves the window: above it, the selected
            // row becomes the top row; at or below it, the selected row becomes the last. With
            // 24-pixel rows, 4 rows and the window at 0, selecting item 5 (top 120) sets the
            // target to 120 - 72 = 48. The bottom case is skipped when no full row fits.
            if (selectedItemYTop < prevVirtualY)
            {
                m_virtualY.Value = selectedItemYTop;
            }
            else if (selectedItemYTop >= prevVirtualYBottom && prevVirtualY != prevVirtualYBottom)
            {
                m_virtualY.Value = selectedItemYTop - (m_itemHeight - m_fontHeight);
            }

            int virtualY = (int) Math.Round(m_virtualY.Value);
            int virtualYBottom = virtualY + m_itemHeight;
            // Visible range from the rounded scroll value: 48 gives begin 2, and the bottom at 144
            // gives end 7. That is one row past the window, so a row only partly shown during
            // scrolling is still drawn; the end is then capped at Count.
            m_beginItemIdx = virtualY / m_fontHeight;
            m_endItemIdx = (virtualYBottom / m_fontHeight) + 1;
            m_endItemIdx = Math.Min(m_items.Count, m_endItemIdx);
        }        
    }
}
