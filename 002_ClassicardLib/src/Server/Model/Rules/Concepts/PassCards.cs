using ClassicardLib.Server.Model.Async;

using Libs.Net.Concepts.Facade;


namespace ClassicardLib.Server.Model.Rules.Concepts
{
	/// <summary>
	/// Drives one card-passing step: Begin arms it, then it asks all players at once and waits for
	/// their replies.
	/// </summary>
	public class PassCards : IAsyncCommandSender
	{
		//---------------------------------------------------------------------
		// PassCards states

		enum State
		{
			SelectPassCardsEnded,		// Player passing cards has been done
			SelectPassCardsNow,			// Ask players to pass cards now
			SelectPassCardsWaitForPlayers,	// Waiting for all players to select cards to pass
			SelectPassCardsPlayersDone	// Players selected their cards to pass
		}

		private IGameWorld					m_game;
		private State						m_state;
		private Facade.Model.CardTarget		m_activePassDirection;
		private int							m_activeMinCards;
		private int							m_activeMaxCards;
		private bool						m_bActiveAllowPass;
		private Facade.Model.CardTarget[]	m_activeTargets;
		private ICommandPlayersSelectCardsResult	m_result;

		public bool IsActive
		{
			// Only SelectPassCardsEnded counts as inactive, so the waiting states keep IsActive
			// true.
			get { return m_state != State.SelectPassCardsEnded; }
		}

		public PassCards(IGameWorld game)
		{
			m_game	= game;
		}

		public void Begin(Facade.Model.CardTarget activePassDirection, int minCards, int maxCards, bool bAllowPass, Facade.Model.CardTarget[] targets)
		{
			m_activePassDirection			= activePassDirection;
			m_activeMinCards				= minCards;
			m_activeMaxCards				= maxCards;
			m_bActiveAllowPass				= bAllowPass;
			m_activeTargets					= targets;

			// Clearing m_result on each Begin keeps a reply from an earlier pass from being read
			// as this one's.
			m_state							= State.SelectPassCardsNow;
			m_result						= null;
		}

		public void Begin(Facade.Model.CardTarget activePassDirection, int numCards, bool bAllowPass, Facade.Model.CardTarget[] targets)
		{
			m_activePassDirection			= activePassDirection;
			// A fixed count is just the min-max form with both bounds equal; for example numCards
			// 3 asks for exactly three cards.
			m_activeMinCards				= numCards;
			m_activeMaxCards				= numCards;
			m_bActiveAllowPass				= bAllowPass;
			m_activeTargets					= targets;

			m_state							= State.SelectPassCardsNow;
			m_result						= null;
		}

		public void Update()
		{
			switch (m_state)
			{
				case State.SelectPassCardsNow:
					DoSelectPassCardsNow();
					break;
				case State.SelectPassCardsPlayersDone:
					DoSelectPassCardsPlayersDone();
					break;
			}
		}

		public void OnCommandCompleted(IAsyncCommand cmd)
		{
			m_result = (ICommandPlayersSelectCardsResult)cmd;
			m_state = State.SelectPassCardsPlayersDone;
		}

		//---------------------------------------------------------------------
		// Implementation

		private void DoSelectPassCardsNow()
		{
			// The state moves to waiting before the request goes out, so a reply that comes back
			// during the call sees the waiting state.
			m_state = State.SelectPassCardsWaitForPlayers;

			m_game.AsyncPlayersSelectCards(
					m_activeMinCards, 
					m_activeMaxCards,
					Facade.Model.CardSelectReason.Pass,
					m_activeTargets,
					m_bActiveAllowPass,
					this);
		}

		/// <summary>
		/// All players have chosen, so every choice moves at once: each player's cards go to the
		/// player its target names, and with the target Unknown (scatter) one card to each of the
		/// other players in turn, from the left.
		/// </summary>
		private void DoSelectPassCardsPlayersDone()
		{
			int numPlayers = m_game.PlayerListEx.Count;
			for (int i = 0; i < m_result.Count; i++)
			{
				ICommandPlayerSelectCardsResult selection = m_result.GetResult(i);
				if (selection.PlayerPassed)
				{
					continue;
				}

				IPlayerEx from = selection.PlayerEx;
				int fromIdx = Util.RuleHelper.IndexOfPlayer(m_game, from);
				if (m_activeTargets[fromIdx] == Facade.Model.CardTarget.Unknown)
				{
					for (int j = 0; j < selection.CardsEx.Count; j++)
					{
						IPlayerEx to = m_game.PlayerListEx[(fromIdx + 1 + j % (numPlayers - 1)) % numPlayers];
						m_game.MoveCard(to.CardsInHandEx, from.CardsInHandEx, selection.CardsEx[j]);
					}
				}
				else
				{
					IPlayerEx to = m_game.PlayerListEx[TargetPlayerIdx(fromIdx, m_activeTargets[fromIdx], numPlayers)];
					m_game.MoveCard(to.CardsInHandEx, from.CardsInHandEx, selection.CardsEx);
				}
			}

			m_state = State.SelectPassCardsEnded;
		}

		/// <summary>
		/// Players sit in seat order clockwise, so the left neighbour is the next seat.
		/// </summary>
		private static int TargetPlayerIdx(int fromIdx, Facade.Model.CardTarget target, int numPlayers)
		{
			switch (target)
			{
				case Facade.Model.CardTarget.PassLeft:
					return (fromIdx + 1) % numPlayers;
				case Facade.Model.CardTarget.PassRight:
					return (fromIdx + numPlayers - 1) % numPlayers;
				case Facade.Model.CardTarget.PassAcross:
					return (fromIdx + numPlayers / 2) % numPlayers;
			}
			// Player1 to Player4 name the seat itself.
			return target - Facade.Model.CardTarget.Player1;
		}
	}
}
