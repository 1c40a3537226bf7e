/*
 * Base for a view that sets up a networked game and then runs it. Update steps a state machine,
 * several times per call, from PrepareNetwork through StartServer and StartGame to InGame. When
 * XNA networking is on, a session-create dialog runs first and reports back through
 * OnCreateResult. When the game ends, the view closes and pushes a save dialog. Subclasses supply
 * the shadow registries, the main object id, the session properties, the server object and the
 * game view. The view is resident, and ResidentUpdate pushes a dialog when the server reports that
 * an old-version client has left.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Net;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Dialogs;
using Libs.Util;
using Libs.Net;
using Libs.Net.Shadow;

namespace Libs.UI.Legacy.Game
{
    public abstract class ViewGameBase<T>
        : ViewBaseEx
        , IVirtualServerNotifications
        where T : ViewBaseServices
    {
        protected T m_baseServices;
        private PlayerIndex m_playerIdx;
        private State m_state;

        private enum State
        {
            PrepareNetwork,
            PrepareNetworkInProgress,
            StartServer,
            StartGame,
            InGame,
            GameTerminated,
            Terminated,
        }

        /// <summary>
        /// Set only by the hosting constructor and passed on to the session-create dialog.
        /// </summary>
        private NetSessionConfig m_config;

        /// <summary>
        /// Joins an existing session. No server is started, and the state begins at StartGame, so
        /// the first Update pushes the game view.
        /// </summary>
        public ViewGameBase( T baseServices, PlayerIndex playerIdx, NetworkSession session )
        {
            m_baseServices = baseServices;
            m_playerIdx = playerIdx;
            // m_netClient already exists here, because its field initializer runs before this
            // constructor body.
            m_netClient.SetSession( session );
            m_netClient.Configure( ShadowRegistry, ShadowClassFactory, ShadowProxyRegistry, MainObjectId );
            m_state = ViewGameBase<T>.State.StartGame;
            IsResident = true;
        }

        /// <summary>
        /// Hosts a new game. m_state keeps its default value, the first enum member PrepareNetwork,
        /// so the first Update begins network preparation.
        /// </summary>
        public ViewGameBase( T baseServices, Libs.UI.Legacy.Dialogs.NetSessionConfig config )
        {
            m_baseServices = baseServices;
            m_playerIdx = config.PlayerIdx;
            m_config = config;
            m_netClient.Configure( ShadowRegistry, ShadowClassFactory, ShadowProxyRegistry, MainObjectId );
            IsResident = true;
        }

        /// <summary>
        /// Dispose nulls m_netClient after disposing it, so a later call from here skips it.
        /// </summary>
        ~ViewGameBase()
        {
            Dispose();
        }

        protected PlayerIndex PlayerIdx
        {
            get
            {
                return m_playerIdx;
            }
        }

        protected abstract IShadowRegistry ShadowRegistry
        {
            get;
        }

        protected abstract IShadowClassFactory ShadowClassFactory
        {
            get;
        }

        protected abstract IShadowProxyRegistry ShadowProxyRegistry
        {
            get;
        }

        protected abstract int MainObjectId
        {
            get;
        }

        protected VirtualNetClient NetClient
        {
            get
            {
                return m_netClient;
            }
        }

        #region Network Session

        protected abstract NetworkSessionProperties SessionProperties
        {
            get;
        }

        protected abstract IServer NewServerObject();

        #endregion

        #region IDisposable Members

        public override void Dispose()
        {
            base.Dispose();
            if( m_netClient != null )
            {
                m_netClient.Dispose();
                m_netClient = null;
            }
        }

        #endregion

        #region IView Members

        public override void OnEvent( ViewEvent viewEvent, bool b )
        {
            if( viewEvent == ViewEvent.Focus )
            {
                if( b )
                {
                    // Regaining focus in InGame or PrepareNetworkInProgress ends the game. A state
                    // already changed elsewhere, for example to StartServer by OnCreateResult, is
                    // left as it is.
                    if( m_state == ViewGameBase<T>.State.InGame
                        || m_state == ViewGameBase<T>.State.PrepareNetworkInProgress )
                    {
                        m_state = ViewGameBase<T>.State.GameTerminated;
                    }
                }
            }
            base.OnEvent( viewEvent, b );
        }

        public override void Update( IViewMgr viewMgr )
        {
            if( IsDisposed )
            {
                return;
            }

            // The state machine is stepped Config.FastPlayUpdates times per call, so several
            // transitions can happen at once. Example with XNA networking off and a value of 3:
            // PrepareNetwork moves to StartServer, the second pass moves to StartGame, and the
            // third pushes the game view and reaches InGame, all in one Update.
            for( int i = 0; i < Libs.Util.Config.FastPlayUpdates; ++i )
            {
                switch( m_state )
                {
                    case ViewGameBase<T>.State.PrepareNetwork:
                        {
                            PrepareNetwork( viewMgr );
                        }
                        break;
                    case ViewGameBase<T>.State.StartServer:
                        {
                            StartServer();
                        }
                        break;
                    case ViewGameBase<T>.State.StartGame:
                        {
                            viewMgr.Push( NewGameView() );
                            m_state = ViewGameBase<T>.State.InGame;
                        }
                        break;
                    case ViewGameBase<T>.State.InGame:
                        break;
                    case ViewGameBase<T>.State.GameTerminated:
                        {
                            viewMgr.Close( this );
                            // Terminated is final, so the close and the save-dialog push happen
                            // only once even when passes remain in the loop.
                            m_state = ViewGameBase<T>.State.Terminated;
                            viewMgr.Push( new SaveDialog<T>( m_baseServices ) );
                        }
                        break;
                    case ViewGameBase<T>.State.Terminated:
                        break;
                }
            }
        }

        public override void ResidentUpdate( IViewMgr viewMgr )
        {
            if( IsDisposed )
            {
                return;
            }

            base.ResidentUpdate( viewMgr );

            // We have a resident update func because it is important that the
            // dialog is pushed even if GameData.Update() is currently not being
            // called, which is true e.g. when the game is paused.
            if( m_legacyPlayerDisconnected != null )
            {
                viewMgr.Push( new DlgOldVersion<T>( m_baseServices, m_legacyPlayerDisconnected ) );
                // Cleared after the push so each notice shows one dialog. If several disconnects
                // arrive between calls, only the last id is shown.
                m_legacyPlayerDisconnected = null;
            }
        }

        public override void Draw()
        {
            if( IsDisposed )
            {
                return;
            }
        }

        public override ViewRenderMode RenderMode
        {
            get
            {
                return ViewRenderMode.TransparentSingleton;
            }
        }

        protected abstract IView NewGameView();

        #endregion
        private VirtualNetClient m_netClient = new VirtualNetClient();
        private void PrepareNetwork( IViewMgr viewMgr )
        {
            // With XNA networking, a create dialog is pushed and the state waits in
            // PrepareNetworkInProgress until OnCreateResult or a focus return changes it.
            // Otherwise the server is started on the next pass.
            if( Libs.Net.Config.UseXNANetworking )
            {
                viewMgr.Push( new ViewNetworkSessionCreate<T>(
                    m_baseServices
                    , Libs.UI.Properties.Strings.CreatingGame
                    , Libs.UI.Properties.Strings.PleaseWait
                    , SessionProperties
                    , OnCreateResult
                    , m_config ) );

                m_state = ViewGameBase<T>.State.PrepareNetworkInProgress;
            }
            else
            {
                m_state = ViewGameBase<T>.State.StartServer;
            }
        }

        private void StartServer()
        {
            // Passes this view together with a fresh server object from the subclass. The game
            // view is pushed on the following pass.
            m_netClient.StartServer( this, NewServerObject() );
            m_state = ViewGameBase<T>.State.StartGame;
        }

        private void OnCreateResult( object result )
        {
            // A non-null result is the created NetworkSession, which the client takes before the
            // server starts. Null means creation failed, and the game ends through the save
            // dialog.
            if( result != null )
            {
                m_netClient.SetSession( (NetworkSession)result );
                m_state = ViewGameBase<T>.State.StartServer;
            }
            else
            {
                m_state = ViewGameBase<T>.State.GameTerminated;
            }
        }

        #region IVirtualServerNotifications Members

        public void OnVersion1ClientDisconnect( string strGamerId )
        {
            // Only records the id; ResidentUpdate pushes the dialog.
            m_legacyPlayerDisconnected = strGamerId;
        }

        private string m_legacyPlayerDisconnected;

        #endregion
    }
}
