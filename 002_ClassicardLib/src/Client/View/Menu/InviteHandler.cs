using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using LibsNet = Libs.Net;
using LibsNetFacade = Libs.Net.Concepts.Facade;
using LibsUiWidgets = Libs.UI.Legacy.Widgets;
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
    }
}
