using System;
using Libs.Net.Concepts.Facade;
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Libs.Util.Container;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model {
    public abstract partial class PlayerBase : IPlayer {
        /// <summary>
        /// Base player model shared by client and server: seat, team, bid state, points, hand and
        /// tricks.
        /// </summary>
        private const int MAX_COMMANDS = 32;

        protected int m_id;
        protected byte m_connId;
        ITeam m_team;
        protected bool m_bIsDealer;
        protected bool m_bIsAIControlled;
        protected PlayerState m_playerState;

        bool m_bIsBlindBid;
        bool m_bIsAFK;
        bool m_bIsDeveloper;
        bool m_bIsInvisible;

        protected int m_points;
        protected int m_pointsTurn;
        protected int m_pointsMatch;
        protected int m_pointsSandbags;

        protected int m_pointsReserved1;
        protected int m_pointsReserved2;
        protected int m_pointsReserved3;
        protected int m_pointsReserved4;
        protected int m_pointsReserved5;

        protected CardListBase m_cardsInHand;
        protected TricksBase m_tricks;
        /// <summary>
        /// Starting at MinValue means any first increment produces a new id, so the first bid is
        /// always seen as a change.
        /// </summary>
        int m_bidChangeId = int.MinValue;  // allow first bid right away

        DynamicArrayEx<ICommand> m_pendingCommands;

        object m_tag;

        #region IPlayer Members

        /// <summary>
        /// Resets match state for reuse. The hand and trick lists are reset in place, not replaced,
        /// and the team link is dropped.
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
            m_bidChangeId = Int32.MinValue;
        }

        public abstract void SYS_SetAFK(bool bAFK);

        public abstract void SYS_SetInvisible(bool bIsInvisible);
        #region OnCardToPile

        public event DOnCardToPile OnCardToPile;

        /// <summary>
        /// Handler exceptions are swallowed so a failing subscriber cannot break card play; the
        /// same applies to later subscribers.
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

        /// <summary>
        /// AI players always report 255, so real connection ids must stay below it.
        /// </summary>
        public byte ConnId {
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
            // Only counts as invisible when the player is also a developer; the raw flag by itself
            // has no effect.
            get { return m_bIsInvisible && IsDeveloper; }
            set { m_bIsInvisible = value; }
        }

        public PlayerState PlayerState {
            get { return m_playerState; }
        }

        public int BidChangeId {
            get { return m_bidChangeId; }
        }

        /// <summary>
        /// A team bid applies only when the player has a team whose bid sharing is set to Team;
        /// without a team it is always false.
        /// </summary>
        public bool IsTeamBid {
            get { return m_team != null && m_team.BidSharing == BidSharing.Team; }
        }

        public BidType Bid {
            get { return m_bid; }
            // Every bid-related setter bumps BidChangeId, even if the value is unchanged, so
            // observers detect the write.
            set { m_bidChangeId++;  m_bid = value; }
        }

        public BidType TeamBid {
            get { return m_teamBid; }
            set { m_bidChangeId++; m_teamBid = value; }
        }

        public bool IsBlindBid {
            get { return m_bIsBlindBid; }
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
        #endregion

        #region IShadowable Members

        /// <summary>
        /// Gives subclasses a hook after shadow data arrives.
        /// </summary>
        public void DeserializationComplete() {
            ShadowContentUpdated();
        }
        #endregion

        protected virtual void ShadowContentUpdated() {
        }
    }
}
