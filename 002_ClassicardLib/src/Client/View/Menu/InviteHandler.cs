using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using LibsNet = Libs.Net;
using LibsNetFacade = Libs.Net.Concepts.Facade;
using LibsUi = Libs.UI;

namespace ClassicardLib.Client.View.Menu
{
    // Handling invitation messages via the guide. Usually used once when a game
    // is joined before drawing the actual view to avoid 3D interferences.

    // This class is responsible for waiting for guide input and for player
    // status messages.
    public class InviteHandler
    {
		// Common messages
		private const string TITLE_JOIN_FAILED = "";

		private PlayerIndex m_invitedPlayerIdx;
		private NetworkSession m_session;

        private GameBaseServices m_baseServices;

        /// <summary>
        /// Set when an invite was accepted (the guide's event may come from another thread);
        /// the next Update acts on it.
        /// </summary>
        private volatile bool m_bInviteAccepted;
        private volatile bool m_bJoinFailed;

        /// <summary>
        /// Listens for accepted invites for as long as the program runs.
        /// </summary>
        public InviteHandler(GameBaseServices baseServices)
        {
            m_baseServices = baseServices;
            NetworkSession.InviteAccepted += OnInviteAccepted;
        }

        private void OnInviteAccepted(object sender, InviteAcceptedEventArgs e)
        {
            // An invite to the session the player is already in needs nothing.
            if (!e.IsCurrentSession)
            {
                m_invitedPlayerIdx = e.Gamer.PlayerIndex;
                m_bInviteAccepted = true;
            }
        }

        /// <summary>
        /// Run by the main menu every frame, also under other views: an accepted invite closes
        /// whatever is above the menu (a game too) and joins the invited session; once joined,
        /// its game starts, or a failed join is told.
        /// </summary>
        public void Update(Libs.UI.Legacy.IViewMgr viewMgr, Libs.UI.Legacy.IView menu)
        {
            if (m_bInviteAccepted)
            {
                m_bInviteAccepted = false;
                viewMgr.CloseAllAbove(menu);
                viewMgr.Push(new Libs.UI.Legacy.Dialogs.ViewNetworkSessionJoinInvited<GameBaseServices>(m_baseServices,
                    ClassicardLib.Properties.Strings.TEXT_JOININGSESSION, ClassicardLib.Properties.Strings.TEXT_PLEASEWAIT, OnJoinResult));
            }
            if (m_session != null)
            {
                // The game owns the session from now on.
                viewMgr.Push(new ClassicardLib.Client.View.Game.ViewGame(m_baseServices, m_invitedPlayerIdx, m_session));
                m_session = null;
            }
            if (m_bJoinFailed)
            {
                m_bJoinFailed = false;
                viewMgr.Push(new Libs.UI.Legacy.Dialogs.InfoDialog<GameBaseServices>(m_baseServices, TITLE_JOIN_FAILED,
                    ClassicardLib.Properties.Strings.TEXT_JOINFAILED, string.Empty));
            }
        }

        private void OnJoinResult(object result)
        {
            m_session = result as NetworkSession;
            m_bJoinFailed = m_session == null;
        }
    }
}
