/*
 * The shared team: up to eight members, a team id, how bids are shared and a configuration id that
 * counts changes to the membership. The regular constructor listens to the member list, so each
 * change bumps the configuration id and calls the optional callback. The shadow constructor
 * neither listens nor takes a callback, so on a replicated team the id changes only through
 * Deserialize or the setter. Serialize writes the members, the team id, the bid sharing and the
 * configuration id, and Deserialize reads them back in that order.
 */
using System;

using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Libs.Util.Container;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model {
    public class TeamBase : ITeam, IGameState {
        /// <summary>
        /// The capacity of the member list.
        /// </summary>
        private const int MAX_PLAYERS = 8;
        protected DynamicArrayEx<IPlayer> m_members;
        byte m_teamId;
        BidSharing m_bidSharing;
        int m_configurationId;
        object m_tag;

        #region ITeam Members

        public delegate void DConfigChanged();

        DConfigChanged m_configChanged;

        /// <summary>
        /// Builds the blank team that replication fills.
        /// </summary>
        public TeamBase(ShadowConstructorOnly v) {
            m_members = new DynamicArrayEx<IPlayer>(MAX_PLAYERS);
        }

        /// <summary>
        /// An empty team; configChanged (may be null) is told of every change to the members.
        /// </summary>
        public TeamBase(byte id, DConfigChanged configChanged) {
            m_teamId = id;
            m_configChanged = configChanged;
            m_members = new DynamicArrayEx<IPlayer>(MAX_PLAYERS);
            m_members.AddEventListener(MembersOnChangeBegin);
        }

        /// <summary>
        /// Every event type from the member list counts as a change.
        /// </summary>
        void MembersOnChangeBegin(DynamicArrayEventType eventType, object obj) {
            ConfigurationChanged();
        }

        #endregion

        void ConfigurationChanged() {
            m_configurationId++;
            // The id wraps to 0 on reaching Int32.MaxValue, so it runs from 0 to MaxValue - 1.
            // Example: MaxValue - 1 becomes MaxValue and then 0.
            if (m_configurationId >= Int32.MaxValue) {
                m_configurationId = 0;
            }
            // The callback runs after the id has moved, so it reads the new value.
            if (m_configChanged != null) {
                m_configChanged();
            }
        }

        #region ITeam Members

        public byte Id {
            get { return m_teamId; }
        }

        public IConstArray<IPlayer> Members {
            get { return m_members; }
        }

        public int ConfigurationId {
            get { return m_configurationId; }
            // The setter stores the value without calling the callback.
            set { m_configurationId = value; }
        }

        public BidSharing BidSharing {
            get { return m_bidSharing; }
            set { m_bidSharing = value; }
        }

        /// <summary>
        /// Members are matched by Id.
        /// </summary>
        public bool IsMember(int playerId) {
            for (int i = 0; i < m_members.Count; i++) {
                if (m_members[i].Id == playerId) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The first other member of the team, or null when the player plays alone.
        /// </summary>
        public IPlayer GetPartner(IPlayer player) {
            // The comparison is by reference. A player who is not on the team gets the first
            // member back, and with three or more members only the first other one is returned.
            for (int i = 0; i < m_members.Count; i++) {
                if (m_members[i] != player) {
                    return m_members[i];
                }
            }
            return null;
        }

        #endregion

        #region ITeam Members

        /// <summary>
        /// The tag is not serialized, so it stays local to each side.
        /// </summary>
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
            m_members.Serialize(writer);
            writer.Write(m_teamId);
            writer.Write(m_bidSharing);
            writer.Write(m_configurationId);
        }

        public void Deserialize(IShadowReader reader) {
            m_members.Deserialize(reader);
            reader.Read(out m_teamId);
            reader.Read(out m_bidSharing);
            reader.Read(out m_configurationId);
        }
        #endregion

        #region IShadowable Members


        /// <summary>
        /// Nothing here needs rebuilding after the fields are read.
        /// </summary>
        public void DeserializationComplete() {
        }

        #endregion
    }
}
