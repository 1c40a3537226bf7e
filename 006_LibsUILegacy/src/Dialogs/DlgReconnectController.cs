/*
 * Shows a slightly transparent message dialog while a gamepad is disconnected. Each Update polls
 * the VirtualGamepad, and once it reports a connection the dialog closes itself and calls the
 * optional result receiver.
 */
using Libs.UI.Legacy;
using Libs.UI.Properties;
using BeltaRo.Input;

namespace Libs.UI.Legacy.Dialogs
{
    class DlgReconnectController<T>
        : ViewDialog<T>
        where T : ViewBaseServices
    {
        private VirtualGamepad m_gamepad;
        private DOnDialogResultReceiver0 m_resultReceiver;

        public DlgReconnectController( T baseServices, VirtualGamepad gamepad, DOnDialogResultReceiver0 resultReceiver )
            : base( baseServices )
        {
            m_resultReceiver = resultReceiver;
            this.UIAlpha = 0.9f;
            this.Content = Strings.TEXT_MSG;

            m_gamepad = gamepad;
        }

        public override ViewRenderMode RenderMode
        {
            get
            {
                return ViewRenderMode.Solid;
            }
        }
        /// <summary>
        /// Left empty, so no button can dismiss the dialog and only reconnection closes it.
        /// </summary>
        public override void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
        {
        }
        #region IView Members
        /// <summary>
        /// Set by the first Update that sees the gamepad connected, so the close request and the
        /// receiver call happen once even if Update keeps running before the view is removed.
        /// </summary>
        private bool m_bIsClosing;

        public override void Update( IViewMgr viewMgr )
        {
            if( !m_bIsClosing && m_gamepad.IsConnected )
            {
                viewMgr.Close( this );
                m_bIsClosing = true;

                if( m_resultReceiver != null )
                {
                    m_resultReceiver();
                }

            }

            base.Update( viewMgr );
        }

        #endregion
    }
}
