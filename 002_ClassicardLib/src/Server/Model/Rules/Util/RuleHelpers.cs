using ClassicardLib.Facade.Model;

using BeltaRo.Container;

namespace ClassicardLib.Server.Model.Rules.Util
{
	public partial class RuleHelper
	{
		/// <summary>
		/// Shorthand for the overload with CardSuite.Invalid as the suit.
		/// </summary>
		public static IPlayerEx FollowSuiteLocatePlayerThatGetsTrick(IGameWorld game)
		{
			return FollowSuiteLocatePlayerThatGetsTrick(game, CardSuite.Invalid);
		}

		/// <summary>
		/// The trick on the pile goes to the highest trump, or without one to the highest card of
		/// the suit led; cards compare by their rule based suit and value.
		/// </summary>
		/// <returns>The player who played the winning card, or null for an empty pile.</returns>
		public static IPlayerEx FollowSuiteLocatePlayerThatGetsTrick(IGameWorld game, CardSuite trumpSuite)
		{
			ICardListEx pile = game.PileEx.CardsEx;
			if (pile.Count == 0)
			{
				return null;
			}
			ICardEx best = LeadingCard(game.PileEx);
			for (int i = 0; i < pile.Count; i++)
			{
				ICardEx card = pile[i];
				bool bTrump = card.RuleBasedSuite == trumpSuite;
				if (bTrump && best.RuleBasedSuite != trumpSuite)
				{
					best = card;
				}
				else if (card.RuleBasedSuite == best.RuleBasedSuite && card.RuleBasedValue > best.RuleBasedValue)
				{
					best = card;
				}
			}
			return best.LastPlayerEx;
		}

		/// <returns>The card that led the trick: the pile lists the last card added first, so the
		/// first one played is at its end. Null for an empty pile.</returns>
		public static ICardEx LeadingCard(IPileEx pile)
		{
			ICardListEx cards = pile.CardsEx;
			return cards.Count == 0 ? null : cards[cards.Count - 1];
		}

		/// <returns>The rule based suit of the card that led the trick, or CardSuite.Invalid while
		/// the pile is empty.</returns>
		public static CardSuite LeadingSuite(IPileEx pile)
		{
			ICardEx card = LeadingCard(pile);
			return card == null ? CardSuite.Invalid : card.RuleBasedSuite;
		}

		/// <summary>
		/// Follow suit: a player who holds the suit led may only play that suit; one who leads, or
		/// holds none of it, may play any card.
		/// </summary>
		public static void MarkCardsThatFollowSuite(IPileEx pile, IPlayerEx player)
		{
			CardSuite leadingSuite = LeadingSuite(pile);
			if (leadingSuite == CardSuite.Invalid
				|| CardListUtil.MarkCardsAsSelectable(player.CardsInHandEx, c => c.RuleBasedSuite == leadingSuite) == 0)
			{
				CardListUtil.MarkCardsAsSelectable(player.CardsInHandEx, true);
			}
		}

		/// <returns>True once any player has at least target points of that type.</returns>
		public static bool CheckForScore(IGameWorld game, PointType type, int target)
		{
			for (int i = 0; i < game.PlayerListEx.Count; i++)
			{
				if (game.PlayerListEx[i].GetPoints(type) >= target)
				{
					return true;
				}
			}
			return false;
		}

		/// <returns>The player's index in the game's player list, or -1.</returns>
		public static int IndexOfPlayer(IGameWorld game, IPlayerEx player)
		{
			for (int i = 0; i < game.PlayerListEx.Count; i++)
			{
				if (game.PlayerListEx[i] == player)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
