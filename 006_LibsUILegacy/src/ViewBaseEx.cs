/*
 * Has the same lifecycle as ViewBase, where OnClose calls DoOnClose only once and only from
 * Running. It also supplies what the extended view interface asks for: a render mode that defaults
 * to Solid, a view alpha that ViewDialog multiplies into its drawing, and a resident flag with an
 * empty ResidentUpdate hook.
 */
using BeltaRo.Input;

namespace Libs.UI.Legacy
{
    public class ViewBaseEx : IViewEx
    {
        public bool IsDisposed
        {
            get { return m_state == State.Disposed; }
        }

        private enum State
        {
            Running,
            Closed,
            Disposed,
        };
        private State m_state;

        public virtual void OnEvent(ViewEvent viewEvent, bool b) {}
        public virtual void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed) {}

        public void OnClose(IViewMgr viewMgr)
        {
            if (m_state == State.Running)
            {
                m_state = State.Closed;
                DoOnClose(viewMgr);
            }
        }

        public virtual void Update(IViewMgr viewMgr) { }
        public virtual void Draw() { }
        public virtual void Dispose()
        {
            m_state = State.Disposed;
        }

        public virtual ViewRenderMode RenderMode
        {
            get
            {
                // Views drawn over others override this; ViewDialog returns Transparent.
                return ViewRenderMode.Solid;
            }
        }

        /// <summary>
        /// Starts fully opaque; ViewDialog uses it to scale the alpha of its text, bar and
        /// hourglass.
        /// </summary>
        private float m_viewAlpha = 1f;
        public float ViewAlpha
        {
            get { return m_viewAlpha; }
            set { m_viewAlpha = value; }
        }
        public bool IsResident
        {
            get { return m_bIsResident; }
            set { m_bIsResident = value; }
        }

        public virtual void ResidentUpdate(IViewMgr viewMgr) { }

        #region 属性定义
        private bool m_bIsResident = false;
        #endregion

        #region private methods
        protected virtual void DoOnClose(IViewMgr viewMgr) {}
        #endregion
    }
}
