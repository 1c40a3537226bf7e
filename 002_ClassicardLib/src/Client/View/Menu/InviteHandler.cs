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

		/// <summary>
		/// Accepting invites is not written yet (a later issue): Update does nothing.
		/// </summary>
		public InviteHandler(GameBaseServices baseServices)
		{
		}

		public void Update(Libs.UI.Legacy.IViewMgr viewMgr, Libs.UI.Legacy.IView menu)
		{
		}
    }
}
