using System;
using System.Collections.Generic;

using Libs.Net.Concepts.Facade;
using Libs.Net.Shadow;

using BeltaRo.Math2;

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

		/// <summary>
		/// As many cards as a card list holds.
		/// </summary>
		const int MAX_CARDS = 128;

		// Configs

		ServerConfig						m_serverConfig;

		// Random numbers of the game: shuffles and the rule sets' choices

		MersenneTwister						m_randomizer;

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
		DynamicArray<ICardEx>				m_moveCards = new DynamicArray<ICardEx>(MAX_CARDS);
		DynamicArray<ICardEx>				m_moveCard = new DynamicArray<ICardEx>(1);
		DynamicArray<int>					m_numCardsPerPlayer = new DynamicArray<int>(MAX_PLAYERS);

		// Static

		static ISupportedRuleSets			g_supportedRuleSets = new RuleSetFactory();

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

		/// <summary>
		/// The table of the configured rule set, waiting in the lobby: its players, deck, pile,
		/// teams, score board and lobby. The server seats gamers and AIs on the players with
		/// Player.SetPlayerInfo.
		/// </summary>
		public GameWorld(ServerConfig serverConfig, IServerLobby serverLobby)
			: base(ShadowConstructorOnly.Default)
		{
			m_serverConfig = serverConfig;
			m_randomizer = new MersenneTwister();
			m_randomizer.Seed((uint)Environment.TickCount);
			IsSinglePlayer = serverConfig.IsSinglePlayer;
			ResponseTimeLimit = serverConfig.TimeLimit;
			m_asyncMgr = new AsyncManager(this);

			m_playersEx = new DynamicArrayWrapper<IPlayerEx, Facade.Model.IPlayer>(m_players);
			m_playersWrapper3 = new DynamicArrayWrapper<Player, Facade.Model.IPlayer>(m_players);
			for (int i = 0; i < ServerConstants.NUM_PLAYERS; i++)
			{
				m_players.Add(new Player(i));
			}

			m_deckEx = new Deck(m_randomizer);
			m_pileEx = new Pile();
			m_teamMgrEx = new TeamMgrEx(m_playersWrapper3);
			TeamMgr = m_teamMgrEx;

			IRuleSetInfo ruleSetInfo = serverConfig.InitialRuleSet;
			m_rulesEx = new RulesEx(ruleSetInfo.RuleSet, ruleSetInfo.HouseRules, m_players);
			m_rules = m_rulesEx;
			m_scoreBoard = new ScoreBoard(m_teamMgrEx, m_rulesEx);
			ScoreBoard = m_scoreBoard;
			m_gameLobby = new GameLobbyEx(serverLobby);
			GameLobby = m_gameLobby;
			m_ruleSet = CreateRuleSet(ruleSetInfo.RuleSet);

			m_gameState = GameState.Lobby;
			SetToDefaults();
		}

		/// <summary>
		/// One tick of the game, 60 a second; the server calls it every frame. In the lobby and
		/// after a match it waits for StartGame, ContinueGame or ContinueToLobby. A match begins
		/// with Init and BeginMatch of the rule set (a game from the lobby on a reset table, a
		/// continued one keeping the points), then the rule set's Update runs every tick it does
		/// not sleep, until it calls EndMatch.
		/// </summary>
		public void Update()
		{
			switch (m_internalState)
			{
				case InternalState.Lobby:
					if (m_gameState != GameState.Lobby)
					{
						ResetTable();
						m_gameState = GameState.Lobby;
					}
					break;

				case InternalState.BeginMatch:
					if (m_gameState == GameState.Lobby)
					{
						ResetTable();
					}
					else
					{
						ReturnAllCardsTo(m_deckEx.CardsEx);
						Sleep(0);
					}
					m_ruleSet.Init(m_serverConfig.InitialRuleSet.HouseRules);
					m_ruleSet.BeginMatch();
					m_match++;
					m_gameState = GameState.InMatch;
					m_internalState = InternalState.InMatch;
					break;

				case InternalState.InMatch:
					if (m_bRulesetSleep)
					{
						if (--m_sleepTicks <= 0)
						{
							m_bRulesetSleep = false;
						}
					}
					else
					{
						m_ruleSet.Update();
					}
					m_scoreBoard.Rank();
					break;
			}
		}

		/// <summary>
		/// Ends the match the rule set plays: the teams are ranked, the state is MatchEnded and
		/// OnMatchEnd is raised.
		/// </summary>
		public void EndMatch()
		{
			m_scoreBoard.Rank();
			m_gameState = GameState.MatchEnded;
			m_internalState = InternalState.EndOfMatch;
			SendOnMatchEnd();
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

		/// <summary>
		/// The rule set sleeps as long as the server's configuration says, counted in ticks.
		/// </summary>
		public void Sleep(Facade.Model.DelayTypes delayType)
		{
			Sleep(m_serverConfig.GetDelay(delayType) * 60 / 1000);
		}

		// ISendCommand

		/// <summary>
		/// The command joins the player's pending commands, which the clients see.
		/// </summary>
		public void SendCommand(int playerId, Facade.Model.ICommand command)
		{
			FindPlayer(playerId).AddCommand(command);
		}

		public void RemoveCommand(int playerId, Facade.Model.ICommand command)
		{
			FindPlayer(playerId).RemoveCommand(command);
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

		public void SetAllPlayerState(Facade.Model.PlayerState state)
		{
			for (int i = 0; i < m_playersEx.Count; i++)
			{
				m_playersEx[i].StateEx = state;
			}
		}

		/// <summary>
		/// The player at playerIdx deals; no one else does.
		/// </summary>
		public void SetDealer(int playerIdx)
		{
			for (int i = 0; i < m_playersEx.Count; i++)
			{
				m_playersEx[i].IsDealerEx = (i == playerIdx);
			}
		}

		/// <returns>The index of the dealer, or -1 when no one deals.</returns>
		public int GetDealer()
		{
			for (int i = 0; i < m_playersEx.Count; i++)
			{
				if (m_playersEx[i].IsDealer)
				{
					return i;
				}
			}
			return -1;
		}

		public void SetAllPlayerCardsInHandShowPolicy(CardShowPolicy policy, bool bEnforce)
		{
			for (int i = 0; i < m_playersEx.Count; i++)
			{
				m_playersEx[i].CardsInHandEx.SetCardShowPolicy(policy, bEnforce);
			}
		}

		public void SetAllPlayerPoints(Facade.Model.PointType type, int value)
		{
			for (int i = 0; i < m_playersEx.Count; i++)
			{
				m_playersEx[i].SetPoints(type, value);
			}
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

		/// <summary>
		/// Deals numCards to each player still in the match (not GameOver).
		/// </summary>
		public void DealHandToEachPlayer(int numCards)
		{
			m_numCardsPerPlayer.Clear();
			for (int i = 0; i < m_playersEx.Count; i++)
			{
				m_numCardsPerPlayer.Add(m_playersEx[i].StateEx == Facade.Model.PlayerState.GameOver ? 0 : numCards);
			}
			DealHandToEachPlayer(m_numCardsPerPlayer);
		}

		/// <summary>
		/// Deals one card at a time from the top of the deck, starting left of the dealer (with
		/// the first player when there is none), until each player has the number of cards of
		/// its index or the deck is empty; then raises the deck's OnDeal.
		/// </summary>
		public void DealHandToEachPlayer(IConstArray<int> numCardsPerPlayer)
		{
			int dealer = GetDealer();
			int count = m_playersEx.Count;
			int maxCards = 0;
			for (int i = 0; i < count; i++)
			{
				maxCards = Math.Max(maxCards, numCardsPerPlayer[i]);
			}

			for (int round = 0; round < maxCards; round++)
			{
				for (int k = 1; k <= count; k++)
				{
					int idx = (dealer + k) % count;
					if (round < numCardsPerPlayer[idx] && m_deckEx.CardsEx.Count > 0)
					{
						MoveCard(m_playersEx[idx].CardsInHandEx, m_deckEx.CardsEx, m_deckEx.CardsEx[0]);
					}
				}
			}

			m_deckEx.Deal();
		}

		/// <summary>
		/// Moves the cards from one card list of the game to another. A card leaving a hand
		/// remembers the player as its LastPlayer; the pile keeps its newest card first, and a
		/// move from a hand to the pile raises the player's OnCardToPile and the pile's
		/// OnCardToPileFromPlayer.
		/// </summary>
		public void MoveCard(IConstArray<ICardEx> to, IConstArray<ICardEx> from, IConstArray<ICardEx> cards)
		{
			// Copied first: cards may be the very list they leave (e.g. a whole hand).
			m_moveCards.Clear();
			for (int i = 0; i < cards.Count; i++)
			{
				m_moveCards.Add(cards[i]);
			}

			((CardListWrapper)from).Remove(m_moveCards);

			Player player = FindHandOwner(from);
			if (player != null)
			{
				for (int i = 0; i < m_moveCards.Count; i++)
				{
					((Card)m_moveCards[i]).SetLastPlayer(player);
				}
			}

			if (IsPile(to))
			{
				((CardListWrapper)to).InsertFirst(m_moveCards);
				if (player != null)
				{
					player.DoSendOnCardToPile();
					m_pileEx.DoSendOnCardToPileFromPlayer();
				}
			}
			else
			{
				((CardListWrapper)to).Add(m_moveCards);
			}
		}

		public void MoveCard(IConstArray<ICardEx> to, IConstArray<ICardEx> from, ICardEx card)
		{
			m_moveCard.Clear();
			m_moveCard.Add(card);
			MoveCard(to, from, m_moveCard);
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

		/// <summary>
		/// Every card goes back to dst from the hands, the tricks and the pile, and is reset to
		/// the card it was printed as.
		/// </summary>
		private void ReturnAllCardsTo(ICardListEx dst)
		{
			for (int i = 0; i < m_playersEx.Count; i++)
			{
				MovePlayerCardsTo(dst, m_playersEx[i]);
			}
			MoveCard(dst, m_pileEx.CardsEx, m_pileEx.CardsEx);

			for (int i = 0; i < dst.Count; i++)
			{
				((Card)dst[i]).SetToDefaults();
			}
		}

		/// <summary>
		/// SetToDefaults for a new game with an empty pile. SetToDefaults clears who sits in each
		/// seat, so that is kept across it.
		/// </summary>
		private void ResetTable()
		{
			int count = m_playersWrapper3.Count;
			bool[] isAI = new bool[count];
			bool[] isDeveloper = new bool[count];
			byte[] connIds = new byte[count];
			for (int i = 0; i < count; i++)
			{
				isAI[i] = m_playersWrapper3[i].IsAIControlled;
				isDeveloper[i] = m_playersWrapper3[i].IsDeveloper;
				connIds[i] = m_playersWrapper3[i].ConnId;
			}

			SetToDefaults();
			m_pileEx.SetToDefaults();

			for (int i = 0; i < count; i++)
			{
				m_playersWrapper3[i].SetPlayerInfo(isAI[i], connIds[i], isDeveloper[i]);
			}
		}

		private Player FindPlayer(int playerId)
		{
			for (int i = 0; i < m_playersWrapper3.Count; i++)
			{
				if (m_playersWrapper3[i].Id == playerId)
				{
					return m_playersWrapper3[i];
				}
			}
			return null;
		}

		/// <returns>The player whose hand cards is, or null.</returns>
		private Player FindHandOwner(IConstArray<ICardEx> cards)
		{
			for (int i = 0; i < m_playersWrapper3.Count; i++)
			{
				if (m_playersWrapper3[i].CardsInHandEx == cards)
				{
					return m_playersWrapper3[i];
				}
			}
			return null;
		}

		private IRuleSet CreateRuleSet(Facade.Model.RuleSet ruleSet)
		{
			switch (ruleSet)
			{
				case Facade.Model.RuleSet.Euchre:			return new Euchre(this);
				case Facade.Model.RuleSet.Hearts:			return new Hearts(this);
				case Facade.Model.RuleSet.OhHell:			return new OhHell(this);
				case Facade.Model.RuleSet.Spades:			return new Spades(this);
				case Facade.Model.RuleSet.KnockoutWhist:	return new KnockoutWhist(this);
				case Facade.Model.RuleSet.RomanianWhist:	return new RomanianWhist(this);
			}
			return null;
		}
	}


	//-------------------------------------------------------------------------
	// Tricks

	class Tricks : TricksBase, ITricksEx
	{
		CardListWrapper			m_cardsEx;

		/// <summary>
		/// No tricks yet; each trick added is a group of its own.
		/// </summary>
		public Tricks()
		{
			m_cardsEx = new CardListWrapper(m_cards);
			SetToDefaults();
		}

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
