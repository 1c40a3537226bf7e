using Libs.Net.Shadow;
using Libs.Net.Concepts.Facade;
using Libs.Util.Container;

using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Hearts AI at easy level: it passes its highest cards, plays its lowest card when it can
	/// follow suit or leads, and throws away its highest card when it cannot follow. It does not
	/// look at the points in a trick.
	/// </summary>
	class AIBrainHeartsEasy : IAIBrain
	{
		BrainHelper m_BrainHelper;
		IRuleSetInfo m_ruleSetInfo = null;
		//---------------------------------------------

		public AIBrainHeartsEasy(IRuleSetInfo ruleSetInfo)
        {
			m_ruleSetInfo = ruleSetInfo;
			m_BrainHelper = new BrainHelper();
        }

		//---------------------------------------------
		//From IAIBrain (called from AIBrainController)

		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, DynamicArray<int> selectedCards)
		{
			IPlayer player = game.Players[playerIdx];
			ICardList pile = game.Pile.Cards;

			if (cmd.Reason == CardSelectReason.Pass)
			{
				m_BrainHelper.SelectHighestCards(player, cmd, selectedCards);
			}
			else if (pile.Count > 0 && !CanFollow(player, pile[pile.Count - 1].RuleBasedSuite))
			{
				m_BrainHelper.SelectHighestCards(player, cmd, selectedCards);
			}
			else
			{
				m_BrainHelper.SelectLowestCards(player, cmd, selectedCards);
			}
		}

		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
		{
			// Hearts has no bidding; the first bid offered is as good as any.
			cmd.SelectBid(cmd.PossibleBids[0]);
		}

		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
        {
			// Spades is always chosen, whatever the game state.
			cmd.SelectSuite(CardSuite.Spades);
        }

		/// <summary>
		/// This returns a new brain for the same rule set, so each AI player has its own helper.
		/// </summary>
		public IAIBrain NewInstance()
		{
			return new AIBrainHeartsEasy(m_ruleSetInfo);
		}

		/// <summary>
		/// True when the player may play a card of the led suit.
		/// </summary>
		static bool CanFollow(IPlayer player, CardSuite ledSuite)
		{
			ICardList hand = player.CardsInHand;
			for (int i = 0; i < hand.Count; i++)
			{
				if (hand[i].RuleBasedSuite == ledSuite && BrainHelper.IsSelectable(hand, hand[i]))
				{
					return true;
				}
			}
			return false;
		}
	}
}
