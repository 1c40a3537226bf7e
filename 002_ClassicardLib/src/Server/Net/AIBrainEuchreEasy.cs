using Libs.Util;

using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Model.Rules;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Easy Euchre brain; suit selection always returns Clubs.
	/// </summary>
	internal class AIBrainEuchreEasy : IAIBrain
	{
		IRuleSetInfo m_ruleSetInfo;
		IGame m_world;
		BrainHelper m_BrainHelper;

		public AIBrainEuchreEasy(IRuleSetInfo ruleSetInfo)
		{
			m_ruleSetInfo = ruleSetInfo;
			m_BrainHelper = new BrainHelper();
		}

		#region IAIBrain Members

		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
		{
			cmd.SelectSuite(CardSuite.Clubs);  
		}

		/// <summary>
		/// Discards its lowest card; plays the highest card allowed when it takes the trick, else
		/// the lowest.
		/// </summary>
		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards)
		{
			m_world = game;
			ICard card = cmd.Reason == CardSelectReason.Discard ? null : BrainTrickHelper.SelectEasyPlay(game, game.Players[playerIdx]);
			if (card != null)
			{
				selectedCards.Add(card.Id);
			}
			m_BrainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
		}

		/// <summary>
		/// Orders up, or names, a suit of which it holds three trumps (the longest when the
		/// dealer is stuck); never goes alone.
		/// </summary>
		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
		{
			m_world = game;
			ICardList hand = game.Players[playerIdx].CardsInHand;
			BidType best = BidType.Pass;
			int bestCount = -1;
			for (int i = 0; i < cmd.PossibleBids.Count; i++)
			{
				BidType bid = cmd.PossibleBids[i];
				CardSuite suit = bid == BidType.Accept ? game.Pile.Cards[0].Suite : bid >= BidType.Spades ? (CardSuite)(bid - BidType.Spades) : CardSuite.Invalid;
				int count = suit == CardSuite.Invalid ? -1 : AIBrainEuchreNormal.CountTrumps(hand, suit);
				if (count > bestCount)
				{
					best = bid;
					bestCount = count;
				}
			}
			bool bPass = BrainTrickHelper.Contains(cmd.PossibleBids, BidType.Pass);
			cmd.SelectBid(bPass && bestCount < 3 ? BidType.Pass : best);
		}

		/// <summary>
		/// A replacement is the Normal brain, not another Easy one.
		/// </summary>
		public IAIBrain NewInstance()
		{
			return new AIBrainEuchreNormal(m_ruleSetInfo);
		}

		#endregion
	}
}
