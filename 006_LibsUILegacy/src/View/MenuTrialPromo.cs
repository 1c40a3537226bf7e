/*
 * Shows a full-screen promo picture on a menu view and closes itself in three cases: after a fixed
 * number of updates, on a back button, or once a buy dialog it opened is left. Buttons only count
 * in Showing. A buy button pushes the buy dialog and waits in ShowingMarketplace until focus
 * returns. Every path to closing goes through BeginClose, and the next Update then closes the view
 * and stops in Closed.
 */
using Microsoft.Xna.Framework.Graphics;
using Libs.Render;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Dialogs;
using Libs.Util;
using BeltaRo.Input;

namespace Libs.UI.Legacy.View
{
    public class MenuTrialPromo<T>
        : ViewMenu2<T>
        where T : ViewBaseServices
    {
        /// <summary>
        /// Counted in Update calls while in Showing.
        /// </summary>
        private const int SHOW_TICKS = 900;
        private enum State
        {
            Showing,
            ShowingMarketplace,
            BeginClose,
            Closed
        }

        private DrawQuad m_drawQuad;
        private BasicEffect m_effect;
        private Texture2D m_texBackground;
        private State m_state;
        private int m_ticks;

        public MenuTrialPromo( T baseServices, string strPromoPic )
            : base( baseServices, false )
        {
            m_drawQuad = new DrawQuad( baseServices.Device );
            m_effect = new BasicEffect( baseServices.Device, null );
            m_texBackground = baseServices.ContentMgr.Load<Texture2D>( strPromoPic );
            m_state = State.Showing;
        }

        public override ViewRenderMode RenderMode
        {
            get
            {
                return ViewRenderMode.Solid;
            }
        }

        public override void OnEvent( ViewEvent viewEvent, bool b )
        {
            if( viewEvent == ViewEvent.Focus )
            {
                if( b )
                {
                    // Focus that returns after the buy dialog starts closing the promo.
                    if( m_state == State.ShowingMarketplace )
                    {
                        m_state = State.BeginClose;
                    }
                }
            }
            base.OnEvent( viewEvent, b );
        }

        public override void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
        {
            // This override does not call the base handler, so the inherited list box never sees
            // these buttons.
            if( bPressed && m_state == State.Showing )
            {
                if( btn == VirtualButtons.ButtonConfirm2
                    || btn == VirtualButtons.ButtonStart)
                {
                    viewMgr.Push( new DlgBuyGame<T>( m_baseServices, InputConfig.LastControllingPlayer, false ) );
                    m_state = State.ShowingMarketplace;
                }
                else if( btn == VirtualButtons.ButtonBack1
                    || btn == VirtualButtons.ButtonBack2 )
                {
                    m_state = State.BeginClose;
                }
            }
        }

        protected override bool OnWidgetEvent( IViewMgr viewMgr, object sender, BeltaRo.UI.Widgets.WidgetEvent widgetEvent )
        {
            return false;
        }

        public override void Update( IViewMgr viewMgr )
        {
            switch( m_state )
            {
                case State.Showing:
                    {
                        m_ticks++;
                        // Example: the 900th Update in Showing resets the count and moves to
                        // BeginClose, and the view closes on the 901st.
                        if( m_ticks >= SHOW_TICKS )
                        {
                            m_ticks = 0;
                            m_state = State.BeginClose;
                        }
                    }
                    break;
                case State.BeginClose:
                    {
                        // Closed is final, so Close is requested once.
                        m_state = State.Closed;
                        viewMgr.Close( this );
                    }
                    break;
            }

            base.Update( viewMgr );
        }

        public override void Draw()
        {
            m_effect.TextureEnabled = true;
            m_effect.Texture = m_texBackground;
            // The background quad is drawn before the base draws its widgets, so those widgets
            // appear on top of it.
            m_drawQuad.Draw( m_effect );
            base.Draw();
        }
    }
}
