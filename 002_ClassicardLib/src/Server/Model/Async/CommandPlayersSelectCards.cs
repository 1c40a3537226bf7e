using System.Collections.Generic;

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

		public int CommandVersion
		{
			get { return m_commandVersion; }
			set { m_commandVersion = value; }
		}
	}
}
