/*
 * The shared state of one seat at the table. It holds identity and connection, team, dealer and AI
 * flags, play state, bids, the AFK, developer and invisible flags, nine point counters, hand,
 * tricks and the commands still to answer. Both constructors create the command list, and the seat
 * constructor also makes an empty hand. Each change through a bid setter bumps BidChangeId, so
 * others can tell that a bid changed; SetToDefaults starts it over. Serialize and Deserialize
 * replicate every field except the tag in one order. DeserializationComplete then lets a subclass
 * react through ShadowContentUpdated.
 */
using System;
using Libs.Net.Concepts.Facade;
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Libs.Util.Container;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model {
    public abstract partial class PlayerBase : IPlayer, IGameState {
        /// <summary>
        /// The capacity of the pending-command list.
        /// </summary>
        private const int MAX_COMMANDS = 32;

        protected int m_id;
        /// <summary>
        /// The stored connection id; ConnId reports 255 instead for AI seats.
        /// </summary>
        protected byte m_connId;
        ITeam m_team;
        protected bool m_bIsDealer;
        protected bool m_bIsAIControlled;
        protected PlayerState m_playerState;
        BidType m_bid;
        BidType m_teamBid;

        bool m_bIsBlindBid;
        bool m_bIsAFK;
        bool m_bIsDeveloper;
        bool m_bIsInvisible;

        protected int m_points;
        protected int m_pointsTurn;
        protected int m_pointsMatch;
        protected int m_pointsSandbags;

        /// <summary>
        /// The reserved counters are reset and replicated like the others and are read through
        /// GetPoints.
        /// </summary>
        protected int m_pointsReserved1;
        protected int m_pointsReserved2;
        protected int m_pointsReserved3;
        protected int m_pointsReserved4;
        protected int m_pointsReserved5;

        protected CardListBase m_cardsInHand;
        protected TricksBase m_tricks;
        int m_bidChangeId = int.MinValue;  // allow first bid right away

        /// <summary>
        /// The commands the player has still to answer; the server adds and removes them.
        /// </summary>
        protected DynamicArrayEx<ICommand> m_pendingCommands;

        object m_tag;

        /// <summary>
        /// Builds the blank player that replication fills.
        /// </summary>
        public PlayerBase(ShadowConstructorOnly v) {
            m_pendingCommands = new DynamicArrayEx<ICommand>(MAX_COMMANDS);
        }

        /// <summary>
        /// Builds the player of seat id with an empty hand; the subclass gives it its tricks and
        /// then resets it.
        /// </summary>
        public PlayerBase(int id) {
            m_id = id;
            m_pendingCommands = new DynamicArrayEx<ICommand>(MAX_COMMANDS);
            m_cardsInHand = new CardListBase();
        }

        #region IPlayer Members

        /// <summary>
        /// Leaves the seat id, the connection id, the pending commands and the tag as they are. The
        /// hand and the tricks are reset in place rather than replaced, and tricks may still be
        /// unset.
        /// </summary>
        public virtual void SetToDefaults() {

            m_bIsDealer = false;
            m_bIsAIControlled = false;
            m_playerState = PlayerState.WaitingForDeal;
            m_bid = BidType.Zero;
            m_teamBid = BidType.Zero;
            m_bIsBlindBid = false;
            m_bIsAFK = false;
            m_bIsDeveloper = false;
            m_bIsInvisible = false;
            m_points = 0;
            m_pointsTurn = 0;
            m_pointsMatch = 0;
            m_pointsSandbags = 0;
            m_pointsReserved1 = 0;
            m_pointsReserved2 = 0;
            m_pointsReserved3 = 0;
            m_pointsReserved4 = 0;
            m_pointsReserved5 = 0;
            m_team = null;
            if (m_cardsInHand != null) {
                m_cardsInHand.SetToDefaults();
            }
            if (m_tricks != null) {
                m_tricks.SetToDefaults();
            }
            // Set directly rather than through the bid setters, so the reset itself counts as no
            // change.
            m_bidChangeId = Int32.MinValue;
        }

        /// <summary>
        /// The newest command the player has still to answer, or null.
        /// </summary>
        public ICommand GetPendingCommand() {
            if (m_pendingCommands.Count == 0) {
                return null;
            }
            return m_pendingCommands[m_pendingCommands.Count - 1];
        }

        /// <summary>
        /// A type not listed gives 0.
        /// </summary>
        public int GetPoints(PointType type) {
            switch (type) {
                case PointType.Round: return m_points;
                case PointType.Turn: return m_pointsTurn;
                case PointType.Match: return m_pointsMatch;
                case PointType.Sandbags: return m_pointsSandbags;
                case PointType.Reserved1: return m_pointsReserved1;
                case PointType.Reserved2: return m_pointsReserved2;
                case PointType.Reserved3: return m_pointsReserved3;
                case PointType.Reserved4: return m_pointsReserved4;
                case PointType.Reserved5: return m_pointsReserved5;
            }
            return 0;
        }

        public abstract void SYS_SetAFK(bool bAFK);

        public abstract void SYS_SetInvisible(bool bIsInvisible);
        #region OnCardToPile

        public event DOnCardToPile OnCardToPile;

        /// <summary>
        /// A handler that throws is swallowed, so the caller goes on; later handlers in the chain
        /// are skipped for that call.
        /// </summary>
        protected void SendOnCardToPile() {
            try {
                if (OnCardToPile != null) {
                    this.OnCardToPile(this);
                }
            }
            catch (Exception) {

            }
        }
        #endregion

        public int Id {
            get { return m_id; }
        }

        public byte ConnId {
            // An AI seat reports 255 whatever connection id is stored.
            get { return IsAIControlled ? (byte)255 : m_connId; }
        }

        public ITeam Team {
            get { return m_team; }
            set { m_team = value; }
        }

        public bool IsDealer {
            get { return m_bIsDealer; }
        }

        public bool IsAIControlled {
            get { return m_bIsAIControlled; }
        }

        public bool IsAFK {
            get { return m_bIsAFK; }
            set { m_bIsAFK = value; }
        }

        public bool IsDeveloper {
            get { return m_bIsDeveloper; }
            set { m_bIsDeveloper = value; } 
        }

        public bool IsInvisible {
            // The flag takes effect only for a developer. Setting it on a non-developer stores
            // true but reads false, until IsDeveloper becomes true.
            get { return m_bIsInvisible && IsDeveloper; }
            set { m_bIsInvisible = value; }
        }

        public PlayerState PlayerState {
            get { return m_playerState; }
        }

        public int BidChangeId {
            get { return m_bidChangeId; }
        }

        public bool IsTeamBid {
            // A team bid applies only when the player is on a team whose bids are shared by the
            // team.
            get { return m_team != null && m_team.BidSharing == BidSharing.Team; }
        }

        public BidType Bid {
            get { return m_bid; }
            // Every assignment counts, even of the same value. Example: from Int32.MinValue, the
            // first bid makes the id MinValue + 1.
            set { m_bidChangeId++;  m_bid = value; }
        }

        public BidType TeamBid {
            get { return m_teamBid; }
            set { m_bidChangeId++; m_teamBid = value; }
        }

        public bool IsBlindBid {
            get { return m_bIsBlindBid; }
            // A change to the blind flag counts as a bid change too.
            set { m_bIsBlindBid = value; m_bidChangeId++; }
        }
        public ICardList CardsInHand {
            get { return m_cardsInHand; }
        }

        public ITricks Tricks {
            get { return m_tricks; }
        }

        public object Tag {
            get { return m_tag; }
            set { m_tag = value; }
        }

        #endregion

        #region IShadowable Members

        ShadowTag m_shadowTag;

        public ShadowTag SYS_Tag {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan) {
            // Deserialize reads the fields back in this order.
            writer.Write(m_id);
            // The stored connection id is written, not the 255 that ConnId gives for an AI seat.
            writer.Write(m_connId);
            writer.Write(m_team);
            writer.Write(m_bIsDealer);
            writer.Write(m_bIsAIControlled);
            writer.Write(m_playerState);
            writer.Write(m_bid);
            writer.Write(m_teamBid);
            writer.Write(m_bIsBlindBid);
            writer.Write(m_bIsAFK);
            writer.Write(m_bIsDeveloper);
            writer.Write(m_bIsInvisible);
            writer.Write(m_points);
            writer.Write(m_pointsTurn);
            writer.Write(m_pointsMatch);
            writer.Write(m_pointsSandbags);
            writer.Write(m_pointsReserved1);
            writer.Write(m_pointsReserved2);
            writer.Write(m_pointsReserved3);
            writer.Write(m_pointsReserved4);
            writer.Write(m_pointsReserved5);
            // Replicated so the receiving side sees the same change count.
            writer.Write(m_bidChangeId);
            writer.Write(m_cardsInHand);
            writer.Write(m_tricks);
            // The pending commands go last; Deserialize reads them into the list created by the
            // constructor.
            m_pendingCommands.Serialize(writer);
        }

        public void Deserialize(IShadowReader reader) {
            reader.Read(out m_id);
            reader.Read(out m_connId);
            reader.Read(out m_team);
            reader.Read(out m_bIsDealer);
            reader.Read(out m_bIsAIControlled);
            reader.Read(out m_playerState);
            reader.Read(out m_bid);
            reader.Read(out m_teamBid);
            reader.Read(out m_bIsBlindBid);
            reader.Read(out m_bIsAFK);
            reader.Read(out m_bIsDeveloper);
            reader.Read(out m_bIsInvisible);
            reader.Read(out m_points);
            reader.Read(out m_pointsTurn);
            reader.Read(out m_pointsMatch);
            reader.Read(out m_pointsSandbags);
            reader.Read(out m_pointsReserved1);
            reader.Read(out m_pointsReserved2);
            reader.Read(out m_pointsReserved3);
            reader.Read(out m_pointsReserved4);
            reader.Read(out m_pointsReserved5);
            reader.Read(out m_bidChangeId);
            reader.Read(out m_cardsInHand);
            reader.Read(out m_tricks);
            m_pendingCommands.Deserialize(reader);
        }
        #endregion

        #region IShadowable Members

        public void DeserializationComplete() {
            // Called only after every field has been read, so a subclass sees a complete player.
            ShadowContentUpdated();
        }
        #endregion

        /// <summary>
        /// The base does nothing.
        /// </summary>
        protected virtual void ShadowContentUpdated() {
        }
    }
}
