using System;

using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Libs.Util.Container;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model {
    /// <summary>
    /// Team of players. Every change to the member list bumps ConfigurationId so that observers can
    /// detect a new lineup.
    /// </summary>
    public class TeamBase : ITeam {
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
        /// Runs before the member array changes, so listeners are told about a new configuration
        /// before the list is modified.
        /// </summary>
        void MembersOnChangeBegin(DynamicArrayEventType eventType, object obj) {
            ConfigurationChanged();
        }

        #endregion

        /// <summary>
        /// Keeps the configuration id in range by wrapping to 0 when it reaches Int32.MaxValue.
        /// Listeners should compare ids for inequality, not order.
        /// </summary>
        void ConfigurationChanged() {
            m_configurationId++;
            if (m_configurationId >= Int32.MaxValue) {
                m_configurationId = 0;
            }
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

        /// <summary>
        /// The setter lets shadow sync apply the remote id directly without raising the change
        /// callback.
        /// </summary>
        public int ConfigurationId {
            get { return m_configurationId; }
            set { m_configurationId = value; }
        }

        public BidSharing BidSharing {
            get { return m_bidSharing; }
            set { m_bidSharing = value; }
        }

        #endregion

        #region ITeam Members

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


        public void DeserializationComplete() {
        }

        #endregion
    }
}
