using System.Collections.Generic;

using ClassicardLib.Facade.Model;
using Libs.Util.Container;

namespace ClassicardLib.Server.Model.Async
{
	/// <summary>
	/// Collects card choices from several players; CommandVersion lets a reply be matched to the
	/// request it answers.
	/// </summary>
	public class CommandPlayersSelectCards : IAsyncCommand, IAsyncCommandSender, ICommandPlayersSelectCardsResult
	{
		private int										m_commandVersion;
		private IAyncManager							m_mgr;
		private int										m_numResponses;
		private List<ICommandPlayerSelectCardsResult>	m_result;
		private IConstArray<IPlayerEx>					m_players;

		/// <summary>
		/// Asks every player of the list at once, each for minCards to maxCards cards to its own
		/// target (targets has one per player); completes when all have answered.
		/// </summary>
		public CommandPlayersSelectCards(IAyncManager mgr, IAsyncCommandSender sender, IConstArray<IPlayerEx> players, int minCards, int maxCards, CardSelectReason reason, CardTarget[] targets, bool bAllowPass)
		{
			m_mgr = mgr;
			m_players = players;
			m_result = new List<ICommandPlayerSelectCardsResult>();
			for (int i = 0; i < players.Count; i++)
			{
				m_result.Add(null);
			}

			m_mgr.Execute(this, sender);
			for (int i = 0; i < players.Count; i++)
			{
				new CommandValidatedPlayerSelectCards(mgr, this, players[i], minCards, maxCards, reason, targets[i], bAllowPass);
			}
		}

		public int CommandVersion
		{
			get { return m_commandVersion; }
			set { m_commandVersion = value; }
		}

		/// <summary>
		/// Keeps the answer in its player's place.
		/// </summary>
		public void OnCommandCompleted(IAsyncCommand cmd)
		{
			ICommandPlayerSelectCardsResult answer = (ICommandPlayerSelectCardsResult)cmd;
			for (int i = 0; i < m_players.Count; i++)
			{
				if (m_players[i] == answer.PlayerEx)
				{
					m_result[i] = answer;
				}
			}

			m_numResponses++;
			if (m_numResponses == m_players.Count)
			{
				m_mgr.Completed(this);
			}
		}

		/// <summary>
		/// One result per player, in the order of the players.
		/// </summary>
		public int Count
		{
			get { return m_result.Count; }
		}

		public ICommandPlayerSelectCardsResult GetResult(int idx)
		{
			return m_result[idx];
		}
	}
}
