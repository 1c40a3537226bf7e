using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Model;
using Libs.Util.Container;

using BeltaRo.Container;

namespace ClassicardLib.Server.Net
{
	internal class AIBrainSpadesNormal : IAIBrain
	{
		IGame m_world;
		int m_playerIdx;
		BrainHelper m_brainHelper;
		IRuleSetInfo m_ruleSetInfo;
		bool m_bSuicideMode;

		public AIBrainSpadesNormal(IRuleSetInfo ruleSetInfo)
		{
			m_ruleSetInfo = ruleSetInfo;
			// Variant id 7 turns on suicide mode.
			m_bSuicideMode = m_ruleSetInfo.HouseRules.Variant.Id == 7;
			m_brainHelper = new BrainHelper();
		}

		/// <summary>
		/// Spades names no trump; any suit answers.
		/// </summary>
		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
		{
			cmd.SelectSuite(CardSuite.Spades);
		}

		/// <summary>
		/// Plays for its side's contract: takes tricks while the side still needs them, ducks
		/// once it has them (no bags) and when bidding nil, and covers a partner who bid nil.
		/// </summary>
		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards)
		{
			m_world = game;
			m_playerIdx = playerIdx;
			IPlayerEx player = (IPlayerEx)game.Players[playerIdx];
			IPlayerEx partner = (IPlayerEx)game.TeamMgr.GetPartner(player);
			bool bNil = player.BidEx == BidType.Nil;
			int contract = 0;
			int tricks = 0;
			for (int i = 0; i < game.Players.Count; i++)
			{
				IPlayerEx member = (IPlayerEx)game.Players[i];
				if ((member == player || member == partner) && member.BidEx <= BidType.Thirteen)
				{
					contract += (int)member.BidEx;
					tricks += member.Tricks.Count;
				}
			}
			bool bLeadSpades = BrainTrickHelper.CountSuit(player.CardsInHand, CardSuite.Spades) * 2 > player.CardsInHand.Count;
			ICard card = BrainTrickHelper.SelectPlay(game, player, !bNil && tricks < contract, bLeadSpades,
				!bNil && partner != null && partner.BidEx == BidType.Nil);
			if (card != null)
			{
				selectedCards.Add(card.Id);
			}
			m_brainHelper.SelectLowestCards(player, cmd, selectedCards);
		}

		/// <summary>
		/// Looks at the cards before bidding, then bids the tricks its hand is worth, or nil with
		/// a hand of no winners and no high spade (in Suicide, with any weak hand).
		/// </summary>
		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
		{
			m_world = game;
			m_playerIdx = playerIdx;
			IConstArray<BidType> bids = cmd.PossibleBids;
			if (BrainTrickHelper.Contains(bids, BidType.ShowCards))
			{
				cmd.SelectBid(BidType.ShowCards);
				return;
			}

			ICardList hand = game.Players[playerIdx].CardsInHand;
			double tricks = EstimateTricks(hand);
			ICard highSpade = BrainTrickHelper.Pick(hand, c => c.Suite == CardSuite.Spades && c.RuleBasedValue > (int)CardTypeId.Ten, true);
			bool bNil = m_bSuicideMode ? tricks < 2.5 : tricks < 1 && highSpade == null;
			BidType bid = BrainTrickHelper.NearestBid(bids, (int)System.Math.Round(tricks));
			cmd.SelectBid(bNil && BrainTrickHelper.Contains(bids, BidType.Nil) ? BidType.Nil : bid);
		}

		/// <summary>
		/// Aces, guarded kings and queens, the spades past the third, and short side suits to
		/// trump in.
		/// </summary>
		static double EstimateTricks(ICardList hand)
		{
			int spades = BrainTrickHelper.CountSuit(hand, CardSuite.Spades);
			double tricks = System.Math.Max(0, spades - 3) * 0.8;
			for (int i = 0; i < hand.Count; i++)
			{
				int length = BrainTrickHelper.CountSuit(hand, hand[i].Suite);
				bool bSpade = hand[i].Suite == CardSuite.Spades;
				switch (hand[i].TypeId)
				{
					case CardTypeId.Ace: tricks += 1; break;
					case CardTypeId.King: tricks += length >= 2 ? (bSpade ? 1 : 0.8) : 0.3; break;
					case CardTypeId.Queen: tricks += length >= 3 ? (bSpade ? 1 : 0.4) : 0; break;
				}
			}
			foreach (CardSuite suit in new CardSuite[] { CardSuite.Hearts, CardSuite.Clubs, CardSuite.Diamonds })
			{
				tricks += BrainTrickHelper.CountSuit(hand, suit) <= 1 && spades >= 3 ? 0.5 : 0;
			}
			return tricks;
		}

		/// <summary>
		/// Makes a fresh brain with the same rule set info but none of this one's state.
		/// </summary>
		public IAIBrain NewInstance() { return new AIBrainSpadesNormal(m_ruleSetInfo); }
	}
}
