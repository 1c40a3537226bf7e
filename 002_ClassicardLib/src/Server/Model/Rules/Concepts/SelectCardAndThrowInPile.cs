using Libs.Net.Concepts.Facade;

using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model.Async;

namespace ClassicardLib.Server.Model.Rules.Concepts
{
	/// <summary>
	/// Asks one player for a card and moves it to the pile unless the player passed.
	/// </summary>
	public class SelectCardAndThrowInPile: IAsyncCommandSender
	{
		enum State
		{
			SelectCardEnded,		// Player card selection has been done
			SelectCardNow,			// Ask player to select a card now
			SelectCardWaitForPlayer,	// Waiting for the player to select a card
			SelectCardPlayerDone	// Player selected the card
		}

		private IGameWorld							m_game;
		private State								m_state;
		private int									m_activePlayerIdx;
		private bool								m_activeAllowPass;
		private ICommandPlayerSelectCardsResult		m_playerSelection;

		public bool IsActive
		{
			get { return m_state != State.SelectCardEnded; }
		}

		public SelectCardAndThrowInPile(IGameWorld game)
		{
			m_game	= game;
		}

		public void Begin(int playerIdx, bool bAllowPass)
		{
			m_activePlayerIdx	= playerIdx;
			m_activeAllowPass	= bAllowPass;

			// m_playerSelection is cleared here, so it is only set after this player's reply for
			// the current turn.
			m_state				= State.SelectCardNow;
			m_playerSelection	= null;
		}

		public void Update()
		{
			switch (m_state)
			{
				case State.SelectCardNow:
					DoSelectCardNow();
					break;
				case State.SelectCardPlayerDone:
					DoSelectCardPlayerDone();
					break;
			}
		}

		public void OnCommandCompleted(IAsyncCommand cmd)
		{
			m_playerSelection = (ICommandPlayerSelectCardsResult)cmd;
			m_state = State.SelectCardPlayerDone;
		}

		// Implementation

		private void DoSelectCardNow()
		{
			// Waiting is set first, as the answer may come back during the call.
			m_state = State.SelectCardWaitForPlayer;
			m_game.AsyncPlayerSelectCards(m_game.PlayerListEx[m_activePlayerIdx], 1, CardSelectReason.Play, CardTarget.Pile, m_activeAllowPass, this);
		}

		private void DoSelectCardPlayerDone()
		{
			// A pass moves no card, but the step still ends.
			if(!m_playerSelection.PlayerPassed)
			{
				m_game.MoveCard(m_game.PileEx.CardsEx, m_playerSelection.PlayerEx.CardsInHandEx, m_playerSelection.CardsEx);
			}

			m_state	= State.SelectCardEnded;
		}
	}
}
