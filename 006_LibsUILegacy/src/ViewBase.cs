/*
 * Minimal view with empty virtual handlers and a three-step lifecycle: Running, then Closed, then
 * Disposed.
 */
using BeltaRo.Input;

namespace Libs.UI.Legacy
{
    public class ViewBase : IView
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
            // DoOnClose runs at most once and only from Running; after Dispose, OnClose does
            // nothing.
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
            // Marks the view Disposed from any state, which IsDisposed then reports.
            m_state = State.Disposed;
        }

        #region private methods
        protected virtual void DoOnClose(IViewMgr viewMgr) {}
        #endregion
    }
}
