/*
 * Server side of a bid request: the constructor hands the command to the async manager, and the
 * first accepted answer stores the bid and reports it with Completed. Client answers go through
 * the versioned SelectBid, which drops stale or locked ones, while a direct SelectBid(BidType)
 * only checks IsAnswered.
 */
using Libs.Net.Concepts.Shared;
using ClassicardLib.Facade.Model;
using Libs.Util.Container;
using ClassicardLib.Shared.Model;
using Libs.Net.Shadow;

namespace ClassicardLib.Server.Model.Async
{
    public partial class CommandPlayerSelectBid 
        : CommandPlayerSelectBidBase, IAsyncCommand, ICommandPlayerSelectBidResult
    {
        IAyncManager m_mgr;
        IPlayerEx m_player;
        BidType m_bidType;

        public CommandPlayerSelectBid(ShadowConstructorOnly v)
            : base(v) { }

        public CommandPlayerSelectBid(IAyncManager mgr, 
            IAsyncCommandSender sender, IPlayerEx player, 
            IConstArray<BidType> bidTypes, BidReason reason)
            : base(player, bidTypes, reason)
        {
            m_mgr = mgr;
            m_player = player;
            // Runs after m_mgr and m_player are set, so the manager gets a command whose PlayerEx
            // and Completed call already work.
            m_mgr.Execute(this, sender);
        }

        public override void SelectBid(BidType bid)
        {
            // Only the first answer counts: a later call, even with another bid, changes nothing
            // and does not call Completed again.
            if (!this.IsAnswered)
            {
                this.IsAnswered = true;
                m_bidType = bid;
                m_mgr.Completed(this);
            }
        }

        /// <summary>
        /// A client's answer: ignored when it answers an older version of the command or the
        /// command is locked (answered, or handed to the AI).
        /// </summary>
        public void SelectBid(int commandVersion, BidType bid)
        {
            if (commandVersion == CommandVersion && !IsLocked)
            {
                SelectBid(bid);
            }
        }

        public override void SYS_AskAI()
        {
            // Makes IsLocked true, so versioned client answers are ignored from now on;
            // SelectBid(BidType) still accepts one answer.
            this.AskAI = true;
        }

        public IPlayerEx PlayerEx
        {
            get { return m_player; }
        }

        public BidType Bid
        {
            get { return m_bidType; }
        }
    }
}
