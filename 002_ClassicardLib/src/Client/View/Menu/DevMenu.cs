#if DEBUG
using BeltaRo.UI.Widgets;
using Libs.UI.Legacy;

namespace ClassicardLib.Client.View.Menu
{
    public partial class DevMenu : ViewMenu2<GameBaseServices>
    {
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
