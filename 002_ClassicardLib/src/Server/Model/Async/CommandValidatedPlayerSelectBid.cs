using ClassicardLib.Facade.Model;

using Libs.Util.Container;

namespace ClassicardLib.Server.Model.Async
{
	public partial class CommandValidatedPlayerSelectBid : IAsyncCommand, IAsyncCommandSender, ICommandPlayerSelectBidResult
	{
		private int m_commandVersion;
		private IAyncManager m_mgr;
		private IPlayerEx m_player;
		private BidReason m_reason;
		private ICommandPlayerSelectBidResult m_realAnswer;

		public CommandValidatedPlayerSelectBid
		(
			IAyncManager mgr,
			IAsyncCommandSender sender,
			IPlayerEx player,
			IConstArray<BidType> bidTypes,
			BidReason reason
		)
		{
			m_mgr = mgr;
			m_player = player;
			m_bidTypes = bidTypes;
			m_reason = reason;
			// The manager is told about this command before the inner command is created, so the
			// inner one can report back to it as its sender.
			m_mgr.Execute(this, sender);
			new CommandPlayerSelectBid(mgr, this, player, bidTypes, reason);
		}

		public int CommandVersion { get { return m_commandVersion; } set { m_commandVersion = value; } }

		/// <summary>
		/// Valid only after the inner command has answered; before that m_realAnswer is null.
		/// </summary>
		public IPlayerEx PlayerEx { get { return (IPlayerEx)m_realAnswer.PlayerEx; } }

		public BidType Bid { get { return m_realAnswer.Bid; } }
	}
}
