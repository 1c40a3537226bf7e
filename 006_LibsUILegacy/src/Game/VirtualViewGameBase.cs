using Libs.Net;
using BeltaRo.Input;

namespace Libs.UI.Legacy.Game
{
    /// <summary>
    /// The view that hosts a game view over a virtual net client: it connects the game view to
    /// the client, runs the client and the game view each Update, passes on input, focus and
    /// drawing, and closes itself once the game view asks to close. The game view is disposed
    /// with this view; the client stays with whoever gave it (ViewGameBase disposes its own).
    /// </summary>
    public abstract class VirtualViewGameBase<TServices, TView>
        : ViewBaseEx
        where TServices : ViewBaseServices
        where TView : ViewBase, IVirtualNetClientCallback, IViewGame
    {
        protected TServices m_baseServices;
        private VirtualNetClient m_netClient;
        private TView m_view;
        private DevShadowStats<TServices> m_shadowStats;

        /// <summary>
        /// The client must already have its session and be configured; the game view is
        /// connected to it here and told of the connection by the client's Update.
        /// </summary>
        public VirtualViewGameBase( TServices baseServices, VirtualNetClient netClient, TView view )
        {
            m_baseServices = baseServices;
            m_netClient = netClient;
            m_view = view;
            m_netClient.Connect( m_view );
            m_shadowStats = new DevShadowStats<TServices>( baseServices, m_netClient );
        }

        /// <summary>
        /// True to show the shadow statistics over the game; they only show in dev mode.
        /// </summary>
        protected abstract bool DevShowShadowStats
        {
            get;
        }

        protected TView GameView
        {
            get
            {
                return m_view;
            }
        }

        protected VirtualNetClient NetClient
        {
            get
            {
                return m_netClient;
            }
        }

        #region IDisposable Members

        public override void Dispose()
        {
            if( IsDisposed )
            {
                return;
            }
            base.Dispose();
            m_view.Dispose();
        }

        #endregion

        #region IView Members

        public override void OnEvent( ViewEvent viewEvent, bool b )
        {
            if( viewEvent == ViewEvent.Focus )
            {
                m_view.SetFocus( b );
            }
            m_view.OnEvent( viewEvent, b );
            base.OnEvent( viewEvent, b );
        }

        public override void OnButtonStatusChanged( IViewMgr viewMgr, VirtualButtons btn, bool bPressed )
        {
            m_view.OnButtonStatusChanged( viewMgr, btn, bPressed );
        }

        /// <summary>
        /// Runs the client and the game view FastPlayUpdates times, as ViewGameBase runs its
        /// states, and stops at the pass where the game view asks to close.
        /// </summary>
        public override void Update( IViewMgr viewMgr )
        {
            if( IsDisposed )
            {
                return;
            }

            for( int i = 0; i < Libs.Util.Config.FastPlayUpdates; ++i )
            {
                m_netClient.Update();
                m_view.Update( viewMgr );
                if( m_view.CloseRequested )
                {
                    viewMgr.Close( this );
                    break;
                }
            }

            m_shadowStats.Visible = DevShowShadowStats;
            m_shadowStats.Update();
        }

        public override void Draw()
        {
            if( IsDisposed )
            {
                return;
            }
            m_view.Draw();
            m_shadowStats.Draw();
        }

        #endregion
    }
}
