using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using BeltaRo.Transition;

namespace BeltaRo.UI.Widgets
{
    /// <summary>
    /// Selectable grid of text cells, the two-dimensional sibling of ListBox. Items fill rows of
    /// Columns cells from the top left. The four Move calls walk the selection through the rows
    /// and columns and report a real move through SendEvent: up and left as Up, down and right as
    /// Down, the focus events a menu plays its move sound on. Each Update scrolls by whole rows so
    /// the selected row stays visible and pulses the selected caption; Draw centres each caption
    /// in its cell and clips to the visible rows through a temporary viewport.
    /// </summary>
    public class Grid : AWidget
    {
        const int ARROW_WIDTH = 32;
        const int ARROW_HEIGHT = 32;
        /// <summary>
        /// Frames of one swing of the selected caption's pulse, as in ListBox.
        /// </summary>
        const int ZOOM_STEPS = 60;
        /// <summary>
        /// The menu colours: yellow captions, the selected one white.
        /// </summary>
        static readonly Vector4 COLOR = new Vector4(1.0f, 1.0f, 0.0f, 1.0f);
        static readonly Vector4 COLOR_SELECTED = new Vector4(1.0f, 1.0f, 1.0f, 1.0f);

        class GridItem : IListBoxItem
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

            public GridItem(string strCaption)
            {
                m_strCaption = strCaption;
                m_xOffset = 0;
                m_scale = new TransitionValue(ZOOM_STEPS);
                m_scale.ActualValue = 1.0f;
                m_color = COLOR;
            }

            public void Update()
            {
                m_scale.Update();
            }
        }

        #region Member Vars:
        List<GridItem> m_items = new List<GridItem>();
        int m_selectedIdx;
        int m_columns;
        bool m_bWrapAround;
        SpriteFont m_font;
        int m_rowHeight;
        int m_visibleRows;
        int m_offsetY;
        /// <summary>
        /// The row shown at the top once the scroll has finished.
        /// </summary>
        int m_topRow;
        LinearTransitionValue m_virtualY;
        TransitionValue m_arrowAlphaUp;
        TransitionValue m_arrowAlphaDown;
        Texture2D m_texArrow;
        float m_arrowUpAngle;
        #endregion

        #region Properties:
        public Texture2D ArrowTexture { get { return m_texArrow; } set { m_texArrow = value; } }
        public float ArrowUpAngle { get { return m_arrowUpAngle; } set { m_arrowUpAngle = value; } }

        /// <summary>
        /// Cells per row, at least 1; 1 until set. The selection keeps its index.
        /// </summary>
        public int Columns
        {
            get { return m_columns; }
            set { m_columns = Math.Max(1, value); }
        }

        /// <summary>
        /// Index of the selected item in the order of Add; 0 when the grid is empty.
        /// </summary>
        public int SelectedIdx { get { return m_selectedIdx; } }

        /// <summary>
        /// The selected item, or null when the grid is empty.
        /// </summary>
        public IListBoxItem Selected
        {
            get
            {
                if (m_items.Count > 0)
                    return m_items[m_selectedIdx];
                return null;
            }
        }

        int RowCount { get { return (m_items.Count + m_columns - 1) / m_columns; } }
        #endregion

        public Grid(WindowBaseServices baseServices, bool bWrapAround, int maxSteps)
            : base(baseServices)
        {
            m_bWrapAround = bWrapAround;
            m_columns = 1;
            m_font = baseServices.DefaultFont;
            // Every row gets the height of the full alphabet, whatever its captions, as in ListBox.
            m_rowHeight = Math.Max(1, (int)Math.Round(m_font.MeasureString("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz").Y));
            m_virtualY = new LinearTransitionValue(maxSteps);
            m_arrowAlphaUp = new TransitionValue(maxSteps);
            m_arrowAlphaDown = new TransitionValue(maxSteps);
        }

        #region Public Methods:
        public void Clear()
        {
            m_items.Clear();
            m_selectedIdx = 0;
            m_topRow = 0;
            // Snaps the scroll back at once, so a refilled grid does not glide up from the old
            // offset.
            m_virtualY.ActualValue = 0.0f;
        }

        /// <summary>
        /// Adds a cell after the last one; a new row starts after every Columns cells.
        /// </summary>
        public IListBoxItem Add(string strItem)
        {
            GridItem newItem = new GridItem(strItem);
            m_items.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// Selects the cell above. From the top row it wraps to the same column of the last row,
        /// or to the last item when that row is too short to have the column.
        /// </summary>
        public void MoveUp()
        {
            int column = m_selectedIdx % m_columns;
            int row = m_selectedIdx / m_columns;
            int newIdx = m_selectedIdx;
            if (row > 0)
                newIdx = m_selectedIdx - m_columns;
            else if (m_bWrapAround && m_items.Count > 0)
                newIdx = Math.Min((RowCount - 1) * m_columns + column, m_items.Count - 1);
            Select(newIdx, WidgetEvent.Up);
        }

        /// <summary>
        /// Selects the cell below; when the row below is too short to have this column, its last
        /// item. From the last row it wraps to the same column of the top row.
        /// </summary>
        public void MoveDown()
        {
            int column = m_selectedIdx % m_columns;
            int row = m_selectedIdx / m_columns;
            int newIdx = m_selectedIdx;
            if (row < RowCount - 1)
                newIdx = Math.Min(m_selectedIdx + m_columns, m_items.Count - 1);
            else if (m_bWrapAround)
                newIdx = column;
            Select(newIdx, WidgetEvent.Down);
        }

        /// <summary>
        /// Selects the cell to the left; from the first column it wraps to the end of the same
        /// row.
        /// </summary>
        public void MoveLeft()
        {
            int column = m_selectedIdx % m_columns;
            int newIdx = m_selectedIdx;
            if (column > 0)
                newIdx = m_selectedIdx - 1;
            else if (m_bWrapAround && m_items.Count > 0)
                newIdx = Math.Min(m_selectedIdx + m_columns - 1, m_items.Count - 1);
            Select(newIdx, WidgetEvent.Up);
        }

        /// <summary>
        /// Selects the cell to the right; from the end of a row it wraps to the start of the same
        /// row.
        /// </summary>
        public void MoveRight()
        {
            int column = m_selectedIdx % m_columns;
            int newIdx = m_selectedIdx;
            if (column < m_columns - 1 && m_selectedIdx + 1 < m_items.Count)
                newIdx = m_selectedIdx + 1;
            else if (m_bWrapAround)
                newIdx = m_selectedIdx - column;
            Select(newIdx, WidgetEvent.Down);
        }

        public override void Update()
        {
            int rows = RowCount;
            // Only whole rows are shown; when fewer rows than fit exist, their real height is
            // centred in Height.
            m_visibleRows = Height / m_rowHeight;
            m_offsetY = (Height - Math.Min(m_visibleRows, rows) * m_rowHeight) / 2;

            if (m_visibleRows > 0)
            {
                int selectedRow = m_selectedIdx / m_columns;
                if (selectedRow < m_topRow)
                    m_topRow = selectedRow;
                else if (selectedRow >= m_topRow + m_visibleRows)
                    m_topRow = selectedRow - m_visibleRows + 1;
                // No empty rows are left at the bottom while there are rows above to show.
                m_topRow = Math.Min(m_topRow, Math.Max(0, rows - m_visibleRows));
            }
            m_virtualY.Value = m_topRow * m_rowHeight;

            int cellWidth = Width / m_columns;
            for (int i = 0; i < m_items.Count; i++)
            {
                GridItem item = m_items[i];
                if (i != m_selectedIdx)
                {
                    item.Scale = 1.0f;
                    item.Color = COLOR;
                }
                else
                {
                    // Swings between 0.9 and 1.0, a new target each time the last is reached.
                    TransitionValue uss = item.ScaleStruct;
                    if (uss.IsCompleted)
                        item.Scale = uss.IsEqual(0.9f) ? 1.0f : 0.9f;
                    item.Color = COLOR_SELECTED;
                }
                // Centres the caption in its cell.
                item.XOffset = (int)((cellWidth - m_font.MeasureString(item.Caption).X) / 2);
                item.Update();
            }

            // An arrow fades in only while rows lie beyond that edge; 0.6 is its full opacity.
            m_arrowAlphaUp.Value = (m_topRow == 0) ? 0.0f : 0.6f;
            m_arrowAlphaDown.Value = (m_topRow + m_visibleRows >= rows) ? 0.0f : 0.6f;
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
            vpNew.Y = rect.Y + m_offsetY;
            vpNew.Width = rect.Width;
            vpNew.Height = m_visibleRows * m_rowHeight;
            device.Viewport = vpNew;

            // Rows are drawn in viewport space, shifted up by the current scroll; the rows partly
            // inside the view while it scrolls are drawn too, and the viewport clips them.
            float virtualY = m_virtualY.Value;
            int cellWidth = rect.Width / m_columns;
            int firstRow = Math.Max(0, (int)(virtualY / m_rowHeight));
            int endRow = Math.Min(RowCount, (int)Math.Ceiling((virtualY + vpNew.Height) / m_rowHeight));

            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            for (int row = firstRow; row < endRow; row++)
            {
                for (int column = 0; column < m_columns; column++)
                {
                    int idx = row * m_columns + column;
                    if (idx >= m_items.Count)
                        break;
                    GridItem item = m_items[idx];
                    Vector4 color = item.Color;
                    Color drawColor = new Color(color.X, color.Y, color.Z, color.W * Alpha);
                    Vector2 size = m_font.MeasureString(item.Caption);
                    // Scaled about the caption's centre, so a shrunken caption stays centred.
                    Vector2 origin = size / 2.0f;
                    Vector2 pos = new Vector2(
                        column * cellWidth + item.XOffset + origin.X,
                        row * m_rowHeight - virtualY + m_rowHeight / 2.0f);
                    spriteBatch.DrawString(m_font, item.Caption, pos, drawColor, 0.0f, origin, item.Scale, SpriteEffects.None, 0.0f);
                }
            }

            if (m_texArrow != null)
            {
                Vector2 arrowOrigin = new Vector2(m_texArrow.Width / 2, m_texArrow.Height / 2);
                Color arrowUpColor = new Color(1, 1, 1, m_arrowAlphaUp.Value * Alpha);
                Color arrowDownColor = new Color(1, 1, 1, m_arrowAlphaDown.Value * Alpha);
                // At the right edge of the clip area, as ListBox places them; the down arrow is the
                // up arrow turned by half a turn.
                Rectangle arrowUpScreenRect = new Rectangle(vpNew.Width - (ARROW_WIDTH / 2), ARROW_HEIGHT / 2, ARROW_WIDTH, ARROW_HEIGHT);
                Rectangle arrowDownScreenRect = new Rectangle(vpNew.Width - (ARROW_WIDTH / 2), vpNew.Height - (ARROW_HEIGHT / 2), ARROW_WIDTH, ARROW_HEIGHT);
                spriteBatch.Draw(m_texArrow, arrowUpScreenRect, null, arrowUpColor, m_arrowUpAngle, arrowOrigin, SpriteEffects.None, 0.0f);
                spriteBatch.Draw(m_texArrow, arrowDownScreenRect, null, arrowDownColor, m_arrowUpAngle + MathHelper.Pi, arrowOrigin, SpriteEffects.None, 0.0f);
            }

            spriteBatch.End();
            // Restored, or everything drawn later would be clipped to the grid.
            device.Viewport = deviceViewport;
        }
        #endregion

        #region Private Methods:
        /// <summary>
        /// Moves the selection and raises the event only when the index really changed, so a move
        /// against an edge without wrap, or in a one-cell grid, stays silent.
        /// </summary>
        private void Select(int newIdx, WidgetEvent widgetEvent)
        {
            if (newIdx == m_selectedIdx)
                return;
            m_selectedIdx = newIdx;
            SendEvent(widgetEvent);
        }
        #endregion
    }
}
