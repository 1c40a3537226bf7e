/*
 * Asks a player for a bid and accepts only a bid from the allowed list. It registers itself with
 * the async manager and then asks through a CommandPlayerSelectBid whose sender is this command,
 * so the answer returns through OnCommandCompleted. An answer not in bidTypes starts a new
 * CommandPlayerSelectBid marked SYS_HasBeenAskedBefore, while an allowed answer is kept and
 * completes this command. PlayerEx and Bid read the kept answer, so they work only after
 * completion.
 */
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
		private IConstArray<BidType> m_bidTypes;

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
			m_mgr.Execute(this, sender);
			new CommandPlayerSelectBid(mgr, this, player, bidTypes, reason);
		}

		public int CommandVersion { get { return m_commandVersion; } set { m_commandVersion = value; } }

		/// <summary>
		/// A bid among the possible bids completes this command; another asks the player again,
		/// marked SYS_HasBeenAskedBefore.
		/// </summary>
		public void OnCommandCompleted(IAsyncCommand cmd)
		{
			ICommandPlayerSelectBidResult answer = (ICommandPlayerSelectBidResult)cmd;
			for (int i = 0; i < m_bidTypes.Count; i++)
			{
				if (m_bidTypes[i] == answer.Bid)
				{
					m_realAnswer = answer;
					m_mgr.Completed(this);
					return;
				}
			}

			CommandPlayerSelectBid retry = new CommandPlayerSelectBid(m_mgr, this, m_player, m_bidTypes, m_reason);
			retry.SYS_HasBeenAskedBefore = true;
		}

		public IPlayerEx PlayerEx { get { return (IPlayerEx)m_realAnswer.PlayerEx; } }

		public BidType Bid { get { return m_realAnswer.Bid; } }
	}
}
