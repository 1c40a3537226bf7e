using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Rules.Concepts
{
	/// <summary>
	/// Called before a player is asked for a card: the rule set marks the cards the player may
	/// play, and says whether the player sits this trick out (rbSkip) or may pass (rbAllowPass).
	/// </summary>
	public delegate void DOnTurnCyclePreparePlayer(IPileEx pile, IPlayerEx player, out bool rbSkip, out bool rbAllowPass);

	// Note: For complex rule variants (e.g., individual rounded variants), this is where
	//       you might want to redefine the turn cycle response time limit value or how/
	//       when the prepare for play phase ends.
	// Note: Additionally, you may redefine card person allowed to play a card. But consider carefully
	//       whether you should because follow suite rules needs this definition, too.
	/// <summary>
	/// One trick: from the starting player on, each player in seat order puts a card on the pile;
	/// when all have, the trick stays in view for the trick delay and the cycle ends.
	/// </summary>
	public class DoTurnCycle
	{
		private IGameWorld m_game;
		private int m_activePlayerIdx;
		private int m_turnCyclePlayerIdx;
		private bool m_bActive;
		private DOnTurnCyclePreparePlayer m_onPreparePlayer;
		private SelectCardAndThrowInPile m_selectCard;

		public DoTurnCycle(IGameWorld game)
		{
			m_game = game;
			m_selectCard = new SelectCardAndThrowInPile(game);
		}

		public bool IsActive
		{
			get { return m_bActive; }
		}

		public void Begin(int startPlayerIdx, DOnTurnCyclePreparePlayer onPreparePlayer)
		{
			m_activePlayerIdx = startPlayerIdx;
			m_turnCyclePlayerIdx = 0;
			m_onPreparePlayer = onPreparePlayer;
			m_bActive = true;
		}

		/// <summary>
		/// Asks the next player once the one before has played.
		/// </summary>
		public void Update()
		{
			if (m_selectCard.IsActive)
			{
				m_selectCard.Update();
				return;
			}

			int numPlayers = m_game.PlayerListEx.Count;
			if (m_turnCyclePlayerIdx >= numPlayers)
			{
				m_bActive = false;
				m_game.Sleep(DelayTypes.TrickDelay);
				return;
			}

			if (m_turnCyclePlayerIdx > 0)
			{
				m_game.NextTurn();
			}

			bool bSkip, bAllowPass;
			m_onPreparePlayer(m_game.PileEx, m_game.PlayerListEx[m_activePlayerIdx], out bSkip, out bAllowPass);
			if (!bSkip)
			{
				m_selectCard.Begin(m_activePlayerIdx, bAllowPass);
			}
			m_activePlayerIdx = (m_activePlayerIdx + 1) % numPlayers;
			m_turnCyclePlayerIdx++;
		}
	}
}
