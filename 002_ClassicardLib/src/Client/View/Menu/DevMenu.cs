#if DEBUG
using Microsoft.Xna.Framework;
using BeltaRo.Render;
using BeltaRo.UI.Widgets;
using Libs.UI.Legacy;

namespace ClassicardLib.Client.View.Menu
{
    /// <summary>
    /// The developer's switches for the game being played (opened with Y from the pause menu in
    /// developer mode): auto play, AI plays for me, invisible and the shadow statistics. Left,
    /// right or A toggle the selected one; the game view applies them.
    /// </summary>
    public partial class DevMenu : ViewMenu2<GameBaseServices>
    {
        private BlackBar m_blackBar;
        private DevMenuOptions m_options;
        private IListBoxItem m_itemAutoPlay;
        private IListBoxItem m_itemAIPlay;
        private IListBoxItem m_itemInvis;
        private IListBoxItem m_itemShowShadowStats;

        public DevMenu(GameBaseServices baseServices, DevMenuOptions options)
            : base(baseServices, true)
        {
            m_options = options;
            int width = baseServices.Device.Viewport.Width;
            int height = baseServices.Device.Viewport.Height;
            ListBox.ActualScreenSpaceRect = new Rectangle(width / 4, height / 2 - 80, width / 2, 160);
            m_blackBar = new BlackBar(baseServices.Device);
            m_blackBar.Height = 200;
            m_blackBar.Position = Vector3.Zero;
            m_itemAutoPlay = ListBox.Add(string.Empty);
            m_itemAIPlay = ListBox.Add(string.Empty);
            m_itemInvis = ListBox.Add(string.Empty);
            m_itemShowShadowStats = ListBox.Add(string.Empty);
            UpdateCaptions();
        }

        private void UpdateCaptions()
        {
            m_itemAutoPlay.Caption = "Auto play: " + (m_options.AutoPlay ? "On" : "Off");
            m_itemAIPlay.Caption = "AI plays for me: " + (m_options.AIPlay ? "On" : "Off");
            m_itemInvis.Caption = "Invisible: " + (m_options.Invisible ? "On" : "Off");
            m_itemShowShadowStats.Caption = "Shadow statistics: " + (m_options.ShowShadowStats ? "On" : "Off");
        }

        protected override bool OnWidgetEvent(IViewMgr viewMgr, object sender, WidgetEvent widgetEvent)
        {
            switch (widgetEvent)
            {
                case WidgetEvent.BeginValueDecrease:
                case WidgetEvent.BeginValueIncrease:
                case WidgetEvent.Execute:
                    ChangeValue(ListBox.Selected, widgetEvent != WidgetEvent.BeginValueDecrease);
                    UpdateCaptions();
                    return true;
            }
            return false;
        }

        public override void Draw()
        {
            m_blackBar.Alpha = ViewAlpha * 0.7f;
            m_blackBar.Draw();
            base.Draw();
        }

        public override void Dispose()
        {
            base.Dispose();
            m_blackBar = null;
        }

        /// <summary>
        /// Update the value of the item
        /// </summary>
        /// <param name="item">Item to update</param>
        /// <param name="bForward">If true, increment, otherwise decrement</param>
        private void ChangeValue(IListBoxItem item, bool bForward)
        {
            if (item == m_itemAutoPlay)
            {
                m_options.AutoPlay = !m_options.AutoPlay;
            }
            if (item == m_itemAIPlay)
            {
                m_options.AIPlay = !m_options.AIPlay;
            }
            if (item == m_itemInvis)
            {
                m_options.Invisible = !m_options.Invisible;
            }
            if (item == m_itemShowShadowStats)
            {
                m_options.ShowShadowStats = !m_options.ShowShadowStats;
            }
        }
    }
}
#endif
