using System;
using System.Collections.Generic;

using Libs.Net.Concepts.Facade;

using BeltaRo.Debug;

using ClassicardLib.Server.Model.Async;
using ClassicardLib.Server.Model.Rules;
using ClassicardLib.Shared.Model;

using Libs.Util.Container;

namespace ClassicardLib.Server.Model
{
	partial class GameWorld : GameWorldBase, IGameWorld, ISendCommand
	{
		/// <summary>
		/// The step the update loop will take next; the public methods below only set it when
		/// m_gameState allows that move.
		/// </summary>
		enum	InternalState
		{
			Lobby,
			BeginMatch,
			InMatch,
			EndOfMatch
		}

		/// <summary>
		/// Hard upper limit on players at a table.
		/// </summary>
		const int MAX_PLAYERS = 8;

		// Configs

		ServerConfig						m_serverConfig;

		// Managers

		AsyncManager						m_asyncMgr;

		// Rules & Variants

		IRuleSet							m_ruleSet;

		// Players

		DynamicArrayWrapper<IPlayerEx, Facade.Model.IPlayer>	m_playersEx;
		DynamicArrayWrapper<Player, Facade.Model.IPlayer>		m_playersWrapper3;

		// Rules

		bool								m_bRulesetSleep = false;
		int									m_sleepTicks = 0;


		// Referenced

		Deck								m_deckEx_;
		Pile								m_pileEx_;
		TeamMgrEx							m_teamMgrEx;

		ScoreBoard							m_scoreBoard;

		GameLobbyEx							m_gameLobby;

		// Supported subsystems and predefined objects

		RulesEx								m_rulesEx;

		// Pre-created helper data

		DynamicArray<byte>					m_tmp = new DynamicArray<byte>();

		// Static

		static ISupportedRuleSets			g_supportedRuleSets = new SupportedRuleSets();

		InternalState						m_internalState = InternalState.Lobby;

		/// <summary>
		/// Sets both the typed field and the base m_deck, so the two references always stay the
		/// same.
		/// </summary>
		private Deck	m_deckEx
		{
			get { return m_deckEx_; }
			set 
			{ 
				m_deckEx_ = value;
				m_deck = value;
			}
		}

		/// <summary>
		/// Like m_deckEx, the base m_pile is kept in step with the typed field.
		/// </summary>
		private Pile	m_pileEx
		{
			get { return m_pileEx_; }
			set 
			{ 
				m_pileEx_ = value; 
				m_pile = value;
			}
		}

		public static Shared.Model.ISupportedRuleSets GetSupportedRuleSets()
		{
			return g_supportedRuleSets;
		}

		// GameWorld

		public override void SetToDefaults()
		{
			base.SetToDefaults();

			// The team manager and lobby can be null, so they are checked; the score board is
			// always reset.
			if(m_teamMgrEx != null)
			{
				m_teamMgrEx.SetToDefaults();
			}

			m_bRulesetSleep	= false;

			m_scoreBoard.SetToDefaults();

			m_sleepTicks = 0;

			if(m_gameLobby != null)
			{
				m_gameLobby.SetToDefaults();
			}
		}

		public void StartGame()
		{
			// Only takes effect from the lobby; at any other time the call is ignored.
			if(m_gameState == GameState.Lobby)
			{
				m_internalState = InternalState.BeginMatch;
			}
		}

		public void ContinueGame()
		{
			if(m_gameState == GameState.MatchEnded)
			{
				m_internalState = InternalState.BeginMatch;
			}
		}

		public void ContinueToLobby()
		{
			if(m_gameState == GameState.MatchEnded)
			{
				m_internalState = InternalState.Lobby;
			}
		}

		public int Random(int min, int range)
		{
			// The upper bound is min + range; for example Random(2, 3) calls RandomS(2, 5).
			return m_randomizer.RandomS(min , min + range);
		}

		public void Sleep(int ticks)
		{
			// A tick count of zero or less turns sleep off rather than sleeping.
			m_bRulesetSleep = ticks > 0;
			m_sleepTicks	= ticks;
		}

		// IGameWorldEx

		public IRulesEx RulesEx
		{
			get { return m_rulesEx; }
		}

		public IDeckEx DeckEx
		{
			get { return m_deckEx; }
		}

		public IPileEx PileEx
		{
			get { return m_pileEx; }
		}

		public IConstArray<IPlayerEx> PlayerListEx
		{
			get { return m_playersEx; }
		}

		public ITeamMgrEx TeamMgrEx
		{
			get { return m_teamMgrEx; }
		}

		public void SetRuleBasedCardValues(Facade.Model.CardValueSystem system)
		{
			m_deckEx.SetRuleBasedChanges(system);
		}

		public void SetToFirstRound()
		{
			m_round				= 0;
			m_turnCycle			= 0;
			m_turn				= 0;
		} 

		public void NextRound()
		{
			// The round end is sent before the counters change, so listeners still see the round
			// that is ending.
			SendOnRoundEnd();

			m_round++;
			m_turnCycle			= 0;
			m_turn				= 0;
		}

		public void NextTurnCycle()
		{
			// The turn cycle end is sent while the old cycle number is still set, and then the
			// turn goes back to 0.
			SendOnTurnCycleEnd();

			m_turnCycle++;
			m_turn				= 0;
		}

		public void NextTurn()
		{
			m_turn++;
		}

		public void PopulateDeck(int numJokers)
		{
			m_deckEx.Populate(numJokers);
		}

		public void PopulateDeck(List<Facade.Model.CardTypeId> cardTypes, int numJokers)
		{
			m_deckEx.Populate(cardTypes, numJokers);
		}

		public void PrepareRound(int numCardsToEachPlayer)
		{
			// All cards go back to the deck before shuffling, so each round deals from a full
			// deck.
			ReturnAllCardsTo(m_deckEx.CardsEx);
			m_deckEx.Shuffle();
			DealHandToEachPlayer(numCardsToEachPlayer);
		}

		public void AsyncPlayersSelectCards(int numCards, Facade.Model.CardSelectReason reason, Facade.Model.CardTarget[] targets, bool bAllowPass, IAsyncCommandSender sender)
		{
			// Each command is created here with the async manager and sender, and nothing is kept
			// by this method.
			new CommandPlayersSelectCards(m_asyncMgr, sender, m_playersEx, numCards, numCards, reason, targets, bAllowPass);
		}

		public void AsyncPlayersSelectCards(int minCards, int maxCards, Facade.Model.CardSelectReason reason, Facade.Model.CardTarget[] targets, bool bAllowPass, IAsyncCommandSender sender)
		{
			new CommandPlayersSelectCards(m_asyncMgr, sender, m_playersEx, minCards, maxCards, reason, targets, bAllowPass);
		}

		public void AsyncPlayerSelectCards(IPlayerEx player, int numCards, Facade.Model.CardSelectReason reason, Facade.Model.CardTarget target, bool bAllowPass, IAsyncCommandSender sender)
		{
			new CommandValidatedPlayerSelectCards(m_asyncMgr, sender, player, numCards, numCards, reason, target, bAllowPass);
		}

		public void AsyncPlayerSelectCards(IPlayerEx player, int minCards, int maxCards, Facade.Model.CardSelectReason reason, Facade.Model.CardTarget target, bool bAllowPass, IAsyncCommandSender sender)
		{
			new CommandValidatedPlayerSelectCards(m_asyncMgr, sender, player, minCards, maxCards, reason, target, bAllowPass);
		}

		public void AsyncPlayerSelectSuit(IPlayerEx player, Facade.Model.SuiteSelectReason reason, IAsyncCommandSender sender)
		{
			new CommandValidatedPlayerSelectSuite(m_asyncMgr, sender, player, reason);
		}

		public void AsyncPlayerSelectBid(IPlayerEx player, IConstArray<Facade.Model.BidType> bidTypes, Facade.Model.BidReason reason, IAsyncCommandSender sender)
		{
			new CommandValidatedPlayerSelectBid(m_asyncMgr, sender, player, bidTypes, reason);
		}

		private void MovePlayerCardsTo(IConstArray<ICardEx> dst, IPlayerEx player)
		{
			// Both the hand and the won tricks go back, so no card stays with the player.
			MoveCard(dst, player.CardsInHandEx, player.CardsInHandEx);
			MoveCard(dst, player.TricksEx.CardsEx, player.TricksEx.CardsEx);
		}

		private bool IsPile(IConstArray<ICardEx> cards)
		{
			// This compares references, so it is true only for the pile's own list instance.
			return m_pileEx.CardsEx == cards;
		}
	}


	//-------------------------------------------------------------------------
	// Tricks

	class Tricks : TricksBase, ITricksEx
	{
		CardListWrapper			m_cardsEx;

		public override void SetToDefaults()
		{
			base.SetToDefaults();

			if(m_cardsEx != null)
			{
				m_cardsEx.SetToDefaults();

				// Cards in tricks are shown face up and grouped when added.
				m_cardsEx.SetCardShowPolicy(CardShowPolicy.Show, true);
				m_cardsEx.SetCardGroupPolicy(CardGroupPolicy.FormOnAdd);
			}
		}

		public ICardListEx CardsEx
		{
			get { return m_cardsEx; }
		}
	}
}
