using System;
using System.Collections.Generic;
using ClassicardLib.Client.Model;
using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Rules;
using ClassicardLib.Server.Model.Rules.Util;
using ClassicardLib.Server.Net;
using ClassicardLib.Shared.Model;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// A match on a real GameWorld, the test answering for all four players, and the rule events
	/// it raised.
	/// </summary>
	class MatchDriver
	{
		const int MaxTicks = 200000;

		public readonly GameWorld World;
		public readonly List<int> Events = new List<int>();

		public MatchDriver(RuleSet ruleSet, RuleSetHouseRules houseRules)
		{
			World = new GameWorld(new ServerConfig(new RuleSetInfo(ruleSet, ruleSet.ToString(), houseRules), true), null);
			World.Rules.OnRuleEvent += (rules, eventId, connId) => Events.Add(eventId);
			World.StartGame();
		}

		public static void SetRule(RuleSetHouseRules houseRules, Enum rule, int contentId)
		{
			((IRuleSetHouseRuleEx)houseRules.Get(Convert.ToInt32(rule))).SetChoice(contentId);
		}

		/// <summary>
		/// Plays a match of the rule set's default variant with four AI seats on the server.
		/// </summary>
		/// <returns>The match, ended.</returns>
		public static IGame PlayAIMatch(RuleSet ruleSet)
		{
			TheServer server = new TheServer(new ServerConfig(ServerInfo.GetRuleSet(ruleSet), true));
			IGame game = (IGame)server.GetShadowRoot();
			for (int i = 0; i < 2 * MaxTicks && game.State != Libs.Net.Concepts.Facade.GameState.MatchEnded; i++)
				server.Update();
			Assert.Equal(Libs.Net.Concepts.Facade.GameState.MatchEnded, game.State);
			return game;
		}

		public IPlayerEx Player(int idx)
		{
			return World.PlayerListEx[idx];
		}

		public void StepUntil(Func<bool> condition)
		{
			for (int i = 0; i < MaxTicks; i++)
			{
				if (condition())
					return;
				World.Update();
			}
			Assert.Fail("The match did not get there");
		}

		/// <returns>The player with a command to answer, once one has.</returns>
		public IPlayerEx NextAsked()
		{
			StepUntil(() => Asked() != null);
			return Asked();
		}

		IPlayerEx Asked()
		{
			for (int i = 0; i < 4; i++)
			{
				ICommand cmd = Player(i).GetPendingCommand();
				if (cmd != null && !cmd.IsAnswered)
					return Player(i);
			}
			return null;
		}

		public static List<ICardEx> Selectable(IPlayerEx player)
		{
			return Cards(player.CardsInHandEx).FindAll(c => c.CanBeSelected);
		}

		public static List<ICardEx> Cards(ICardListEx list)
		{
			List<ICardEx> cards = new List<ICardEx>();
			for (int i = 0; i < list.Count; i++)
				cards.Add(list[i]);
			return cards;
		}

		public static List<BidType> Bids(ICommandPlayerSelectBid cmd)
		{
			List<BidType> bids = new List<BidType>();
			for (int i = 0; i < cmd.PossibleBids.Count; i++)
				bids.Add(cmd.PossibleBids[i]);
			return bids;
		}

		/// <summary>
		/// Answers the bids as bid says (by player index and the command) and other card choices
		/// with the first card the player may choose, until a player is asked to play a card.
		/// </summary>
		/// <returns>That player.</returns>
		public IPlayerEx AnswerUntilPlay(Func<int, ICommandPlayerSelectBid, BidType> bid)
		{
			while (true)
			{
				IPlayerEx player = NextAsked();
				ICommand cmd = player.GetPendingCommand();
				if (cmd is ICommandPlayerSelectBid bidCmd)
				{
					bidCmd.SelectBid(bid(RuleHelper.IndexOfPlayer(World, player), bidCmd));
					continue;
				}
				if (((ICommandPlayerSelectCards)cmd).Reason == CardSelectReason.Play)
					return player;
				((ICommandPlayerSelectCards)cmd).SelectCards(new int[] { Selectable(player)[0].Id });
			}
		}

		/// <summary>
		/// Answers every command until plays cards were played, each the first the player may
		/// play, and the last trick is taken.
		/// </summary>
		public void PlayRound(int plays, Func<int, ICommandPlayerSelectBid, BidType> bid)
		{
			for (; plays > 0; plays--)
			{
				IPlayerEx player = AnswerUntilPlay(bid);
				((ICommandPlayerSelectCards)player.GetPendingCommand()).SelectCards(new int[] { Selectable(player)[0].Id });
			}
			StepUntil(() => World.PileEx.CardsEx.Count == 0);
		}

		/// <summary>
		/// While the round's end waits, gives each player that many tricks.
		/// </summary>
		public void SetTricks(params int[] tricks)
		{
			ICardListEx deck = World.DeckEx.CardsEx;
			for (int i = 0; i < 4; i++)
				World.MoveCard(deck, Player(i).TricksEx.CardsEx, Player(i).TricksEx.CardsEx);
			for (int i = 0; i < 4; i++)
			{
				for (int k = 0; k < tricks[i]; k++)
					World.MoveCard(Player(i).TricksEx.CardsEx, deck, deck[0]);
				Assert.Equal(tricks[i], Player(i).TricksEx.Count);
			}
		}
	}
}
