using Libs.Net;

using ClassicardLib.Facade.Model;
using ViewStrings = ClassicardLib.Properties.Strings;

namespace ClassicardLib.Client.View.Game
{
	// NameMgr to have a central place for creating (player) uses entered / configured names.
	internal class NameMgr 
	{
		static readonly string[] g_strAIName =
		{
			"Skynet",
			"The Borg",
			"C3PO",
			"ArnoldS",
			"T900",
			"WallE",
			"Eve",
			"Chappie",
			"Bishop",
			"Robot #5"
		};

		static readonly string[] g_strBidName =
		{
			ViewStrings.TEXT_BID_ZERO, ViewStrings.TEXT_BID_ONE, ViewStrings.TEXT_BID_TWO, ViewStrings.TEXT_BID_THREE,
			ViewStrings.TEXT_BID_FOUR, ViewStrings.TEXT_BID_FIVE, ViewStrings.TEXT_BID_SIX, ViewStrings.TEXT_BID_SEVEN,
			ViewStrings.TEXT_BID_EIGHT, ViewStrings.TEXT_BID_NINE, ViewStrings.TEXT_BID_TEN, ViewStrings.TEXT_BID_ELEVEN,
			ViewStrings.TEXT_BID_TWELVE, ViewStrings.TEXT_BID_THIRTEEN, ViewStrings.TEXT_BID_NIL, ViewStrings.TEXT_BID_NONE,
			ViewStrings.TEXT_BID_PASS, ViewStrings.TEXT_BID_ACCEPT, ViewStrings.TEXT_BID_GO_ALONE, ViewStrings.TEXT_BID_CHUCK,
			ViewStrings.TEXT_BID_SHOW_CARDS, ViewStrings.TEXT_BID_SPADES, ViewStrings.TEXT_BID_HEARTS, ViewStrings.TEXT_BID_CLUBS,
			ViewStrings.TEXT_BID_DIAMONDS
		};

		IVirtualNet m_net;

		/// <summary>
		/// Names the players of a game whose gamers are in the session of net.
		/// </summary>
		public NameMgr(IVirtualNet net)
		{
			m_net = net;
		}

		/// <summary>
		/// The gamertag of the gamer on the player's seat; an AI seat (or a gamer no longer in the
		/// session) gets the AI name of that seat.
		/// </summary>
		public string GetName(IPlayer player)
		{
			return GetGamertag(player) ?? g_strAIName[player.Id % g_strAIName.Length];
		}

		/// <summary>
		/// The gamertag of the gamer on the player's seat, or null for an AI seat or a gamer no
		/// longer in the session.
		/// </summary>
		public string GetGamertag(IPlayer player)
		{
			IVirtualGamer gamer = (player.IsAIControlled || m_net == null) ? null : m_net.FindGamer(player.ConnId);
			return gamer != null ? gamer.Gamertag : null;
		}

		/// <summary>
		/// The bid as the bid menu names it (TEXT_BID_*).
		/// </summary>
		public static string GetBidName(BidType bid)
		{
			return g_strBidName[(int)bid];
		}
	}
}
