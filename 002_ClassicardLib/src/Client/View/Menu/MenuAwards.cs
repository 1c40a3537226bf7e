/*
 * Lists every award and shows the details of the selected one. The constructor fills the list from
 * AwardsCollection and sets each item's Tag to its AwardEntry. Update and Draw cast those tags
 * back to read the award's id, name, description and secret flag. Unlock state and progress come
 * from the stored award info, which is looked up once and then read again every frame. Layout is
 * fixed from the viewport in the constructor: the caption at the top, the list below it, and the
 * icon and wrapped details along the bottom.
 */
using Libs.UI.Legacy;
using Libs.Net;
using Libs.Render;
using Libs.Util;
using ClassicardLib.Shared.Model;
using ClassicardLib.Shared;
using ClassicardLib.Facade;

namespace ClassicardLib.Client.View.Menu
{
    /// <summary>
    /// Every award of AwardsCollection in its order (general, then each game), marked when still
    /// locked; under the list the selected award's picture, its description (hidden for a locked
    /// secret award) and the progress towards it. B goes back.
    /// </summary>
    public class MenuAwards : ViewMenu2<GameBaseServices>
    {
        private const int ICON_SIZE = 64;

        /// <summary>
        /// Fetched from the storage manager once in the constructor; Update and Draw only read from
        /// it.
        /// </summary>
        private Lib.Storage.DB.IAwardsInfo m_awards;
        private Libs.UI.Legacy.Render.TextWrapRect m_details;
        private Microsoft.Xna.Framework.Rectangle m_iconRect;
        private Microsoft.Xna.Framework.Vector2 m_captionPos;

        public MenuAwards(GameBaseServices baseServices)
            : base(baseServices, true)
        {
            m_awards = baseServices.StorageMgr.Get<Lib.Storage.DB.IAwardsInfo>();
            Microsoft.Xna.Framework.Graphics.Viewport viewport = baseServices.Device.Viewport;
            m_captionPos = new Microsoft.Xna.Framework.Vector2(viewport.Width / 10, viewport.Height / 10);
            // Everything is placed as fractions of the viewport; at 1280x720 the list sits at
            // (128,144) and is 1024x396, and the icon at (128,576) is 64x64. That puts the details
            // at x=208, 944 wide and 102 high.
            ListBox.ActualScreenSpaceRect = new Microsoft.Xna.Framework.Rectangle(viewport.Width / 10, viewport.Height / 5, viewport.Width * 4 / 5, viewport.Height * 11 / 20);
            m_iconRect = new Microsoft.Xna.Framework.Rectangle(viewport.Width / 10, viewport.Height * 4 / 5, ICON_SIZE, ICON_SIZE);
            m_details = new Libs.UI.Legacy.Render.TextWrapRect(baseServices.Device, null, baseServices.TexMgr.FontSmall, baseServices.Config.MenuTransitionSteps);
            m_details.Rect = new Microsoft.Xna.Framework.Rectangle(m_iconRect.Right + 16, m_iconRect.Y, viewport.Width * 4 / 5 - ICON_SIZE - 16, viewport.Height / 7);
            m_details.Color = Microsoft.Xna.Framework.Vector4.One;

            foreach (Lib.Storage.DB.AwardEntry entry in Client.Persistence.AwardsCollection.Awards)
            {
                BeltaRo.UI.Widgets.IListBoxItem item = ListBox.Add(entry.Name);
                // Update and Draw cast this tag back to AwardEntry, so every item in the list must
                // carry one.
                item.Tag = entry;
            }
        }

        /// <summary>
        /// Moving and going back are the base's.
        /// </summary>
        protected override bool OnWidgetEvent(IViewMgr viewMgr, object sender, BeltaRo.UI.Widgets.WidgetEvent widgetEvent)
        {
            // Returning false leaves every event unhandled here.
            return false;
        }

        /// <summary>
        /// Awards unlock while the menu is away (in a game), so the marks and the details are
        /// read again each frame.
        /// </summary>
        public override void Update(IViewMgr viewMgr)
        {
            for (int i = 0; i < ListBox.Count; i++)
            {
                BeltaRo.UI.Widgets.IListBoxItem item = ListBox.At(i);
                Lib.Storage.DB.AwardEntry entry = (Lib.Storage.DB.AwardEntry)item.Tag;
                // A locked award shows its name followed by the locked text in parentheses; an
                // unlocked one shows only its name.
                item.Caption = m_awards.IsUnlocked(entry.AwardId) ? entry.Name
                    : (entry.Name + " (" + ClassicardLib.Properties.Strings.TEXT_LOCKED + ")").Trim();
            }
            // This reads the selected item's tag, so the list must hold at least one award.
            Lib.Storage.DB.AwardEntry selected = (Lib.Storage.DB.AwardEntry)ListBox.Selected.Tag;
            string desc = (selected.IsSecret && !m_awards.IsUnlocked(selected.AwardId)) ? ClassicardLib.Properties.Strings.TEXT_SECRET_AWARD_DESC : selected.Desc;
            // Trim drops the joining newline when the status text is empty.
            string details = (desc + "\n" + m_awards.GetStatusDesc(selected.AwardId)).Trim();
            // The text is rebuilt every frame but assigned only when it changes.
            if (m_details.Text != details)
            {
                m_details.Text = details;
            }
            m_details.Update();
            base.Update(viewMgr);
        }

        public override void Draw()
        {
            Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch = m_baseServices.SpriteBatch;
            // Alpha follows ViewAlpha, so the caption and icon fade along with the menu.
            Microsoft.Xna.Framework.Graphics.Color color = new Microsoft.Xna.Framework.Graphics.Color(1.0f, 1.0f, 1.0f, ViewAlpha);
            // The caption and icon are drawn in their own batch before the list and details, which
            // are drawn over them.
            spriteBatch.Begin(Microsoft.Xna.Framework.Graphics.SpriteBlendMode.AlphaBlend);
            spriteBatch.DrawString(m_baseServices.TexMgr.FontBig, ClassicardLib.Properties.Strings.TEXT_AWARDS_CAPTION, m_captionPos, color);
            spriteBatch.Draw(m_baseServices.TexMgr.Award(((Lib.Storage.DB.AwardEntry)ListBox.Selected.Tag).AwardId), m_iconRect, color);
            spriteBatch.End();
            base.Draw();
            m_details.Draw();
        }

        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            base.OnEvent(viewEvent, b);
        }
    }
}
