/*
 * Holds the shared state of a request that asks one player to choose among given bids: the player,
 * the reason, the allowed bids, and flags for answering, repetition and AI hand-over. Subclasses
 * supply SelectBid and SYS_AskAI. Serialize and Deserialize move the replicated fields in one
 * fixed order.
 */
using ClassicardLib.Facade.Model;
using Libs.Net.Concepts.Shared;
using Libs.Util.Container;
using Libs.Net.Shadow;

namespace ClassicardLib.Shared.Model
{
    public abstract partial class CommandPlayerSelectBidBase : ICommandPlayerSelectBid, IGameState
    {
        IPlayer m_player;
        BidReason m_reason;
        /// <summary>
        /// Bids are kept as ints; m_bidTypesWrapper exposes them as BidType through PossibleBids.
        /// </summary>
        DynamicIntArrayEx m_bidTypes
            = new DynamicIntArrayEx();
        int m_commandVersion;
        bool m_bHasBeenAskedBefore = false;
        bool m_bIsAnswered = false;
        bool m_bAskAI = false;
        ShadowTag m_shadowTag;
        ConstBidTypeArrayWrapper m_bidTypesWrapper;
        
        /// <summary>
        /// Used before replication fills the object: m_player stays null, so PlayerId throws until
        /// Deserialize has run.
        /// </summary>
        public CommandPlayerSelectBidBase(ShadowConstructorOnly v)
        {
            m_bidTypesWrapper = new ConstBidTypeArrayWrapper
                (m_bidTypes);
        }

        /// <summary>
        /// Asks the player for one of bidTypes; the bids are copied.
        /// </summary>
        public CommandPlayerSelectBidBase(IPlayer player, IConstArray<BidType> bidTypes, BidReason reason)
        {
            m_player = player;
            m_reason = reason;
            for (int i = 0; i < bidTypes.Count; i++)
            {
                // Each bid is copied into m_bidTypes, so later changes to the caller's array leave
                // the offered bids unchanged.
                m_bidTypes.Add((int)bidTypes[i]);
            }
            m_bidTypesWrapper = new ConstBidTypeArrayWrapper(m_bidTypes);
        }

        public int CommandVersion
        {
            get { return m_commandVersion; }
            set { m_commandVersion = value; }
        }

        public int PlayerId 
        {
            get { return m_player.Id; }
        }

        /// <summary>
        /// Marks a repeated request; it is replicated together with the other flags.
        /// </summary>
        public bool SYS_HasBeenAskedBefore
        {
            get { return m_bHasBeenAskedBefore; }
            set { m_bHasBeenAskedBefore = value; }
        }

        public bool IsAnswered
        {
            get { return m_bIsAnswered; }
            set { m_bIsAnswered = value; }
        }

        public bool IsLocked
        {
            // True once the request is answered or the AI was asked; CommandPlayerSelectBid then
            // ignores versioned client answers.
            get { return m_bIsAnswered || m_bAskAI; }
        }

        public bool AskAI
        {
            get { return m_bAskAI; }
            set { m_bAskAI = value; }
        }

        public IPlayer Player
        {
            get { return m_player; }
        }

        public BidReason Reason
        {
            get { return m_reason; }
        }

        public IConstArray<BidType> PossibleBids
        {
            get { return m_bidTypesWrapper; }
        }

        public ShadowTag SYS_Tag
        {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        public abstract void SYS_AskAI();

        /// <summary>
        /// The player's answer: one of PossibleBids.
        /// </summary>
        public abstract void SelectBid(BidType bid);

        #region IShadowable Members

        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
        {
            // The order written here must match Deserialize field for field; m_bidTypesWrapper and
            // m_shadowTag are not sent.
            writer.Write(m_commandVersion);
            writer.Write(m_player);
            writer.Write(m_reason);
            m_bidTypes.Serialize(writer);
            writer.Write(m_bHasBeenAskedBefore);
            writer.Write(m_bIsAnswered);
            writer.Write(m_bAskAI);
        }

        public void Deserialize(IShadowReader reader)
        {
            reader.Read(out m_commandVersion);
            reader.Read(out m_player);
            reader.Read(out m_reason);
            // Refills m_bidTypes in place, so the wrapper built in the constructor still shows the
            // received bids.
            m_bidTypes.Deserialize(reader);
            reader.Read(out m_bHasBeenAskedBefore);
            reader.Read(out m_bIsAnswered);
            reader.Read(out m_bAskAI);
        }

        #endregion

        #region IGameState Members

        /// <summary>
        /// Nothing to rebuild here, because PossibleBids already reads the refilled array.
        /// </summary>
        public void DeserializationComplete()
        {
        }

        #endregion
    }
}
