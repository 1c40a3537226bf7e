using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Async;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Rules.Concepts
{
	// Note: For Schnepfe, we need a way to evaluate the number of tours for
	//       end of match.
	// Note: For schieber/Jass, store the last bidId as well as bid and compare
	//       for 150/160: who was the first player in a TeamBid?
	internal class SimpleBidding : IAsyncCommandSender
	{
		private IGameWorld m_world;
		int m_activePlayerIdx;
		int m_numPlayersAsked;

		BidReason m_bidReason;
	}
}
