using System;
using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using Libs.Net.Concepts.Facade;
using Libs.Util.Container;
using ClassicardLib.Server.Model.Async;

namespace ClassicardLib.Server.Model
{
	public interface IGameWorld
	{
		// Often used
		int Random(int min, int range);
		void Sleep(DelayTypes delayType);
		void Sleep(int ticks);
		
		int Round								{ get; }
		int TurnCycle							{ get; }
		int Turn								{ get; }
		
		IRulesEx RulesEx						{ get; }
		IDeckEx DeckEx							{ get; }
		IPileEx PileEx							{ get; }
		IConstArray<IPlayerEx> PlayerListEx		{ get; }
		ITeamMgrEx TeamMgrEx					{ get; }
		IScoreBoard ScoreBoard					{ get; }
		
		void SetRuleBasedCardValues(CardValueSystem system);
		void SetAllPlayerState(PlayerState state);
		void SetDealer(int playerIdx);			// Set the dealer to playerIndex
		int GetDealer();						// Index of the dealer
		void SetAllPlayerCardsInHandShowPolicy(CardShowPolicy policy, bool bEnforce);
		void SetAllPlayerPoints(PointType type, int value);
		
		// Make sure that the following steps are being evaluated in the given order!
		void SetToFirstRound();
		void NextRound();
		void NextTurnCycle();
		void NextTurn();

		// Deck management
		void EndMatch();
		void PopulateDeck(int numJokers);
		void PopulateDeck(List<CardTypeId> cardTypes, int numJokers);		// Note: Only adds of not already on the deck
		void PrepareRound(int numCardsToEachPlayer);	// Shuffles and returns back the prepared cards (passed to the previous owner via PreparedRoundPrevCardsHandler)
		void DealHandToEachPlayer(int numCards);		// First part: Operations per player (e.g. determine dealer and shuffle cards)
		void DealHandToEachPlayer(IConstArray<int> numCardsPerPlayer);	// Second part: Deals out cards to each player (Triggers animation)
		void MoveCard(IConstArray<ICardEx> to, IConstArray<ICardEx> from, IConstArray<ICardEx> cards);
		void MoveCard(IConstArray<ICardEx> to, IConstArray<ICardEx> from, ICardEx card);
		
		// For tricktaking games
		void AsyncPlayersSelectCards(int numCards, CardSelectReason reason, CardTarget[] targets, bool bAllowPass, IAsyncCommandSender sender);
		void AsyncPlayersSelectCards(int minCards, int maxCards, CardSelectReason reason, CardTarget[] targets, bool bAllowPass, IAsyncCommandSender sender);
		void AsyncPlayerSelectCards(IPlayerEx player, int numCards, CardSelectReason reason, CardTarget target, bool bAllowPass, IAsyncCommandSender sender);
		void AsyncPlayerSelectCards(IPlayerEx player, int minCards, int maxCards, CardSelectReason reason, CardTarget target, bool bAllowPass, IAsyncCommandSender sender);
		void AsyncPlayerSelectSuit(IPlayerEx player, SuiteSelectReason reason, IAsyncCommandSender sender);
		void AsyncPlayerSelectBid(IPlayerEx player, IConstArray<BidType> bidTypes, BidReason reason, IAsyncCommandSender sender);
	}
}
