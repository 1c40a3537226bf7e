namespace ClassicardLib.Shared.Model
{
    using Facade.Model;
    using Libs.Net.Concepts.Shared;
    using Libs.Net.Shadow;
    using Libs.Util.Container;

    /// <summary>
    /// Defines the client/server shared state of a TeamMgr.
    /// </summary>
    /// <remarks>
    /// Must not contain code that is either client, or server only
    /// </remarks>
    public class TeamMgrBase : ITeamMgr, IShadowable, IGameState
    {
        /// <summary>
        /// No more than eight teams.
        /// </summary>
        public const int MAX_TEAMS = 8;

        protected DynamicArrayEx<ITeam> m_teams;
        /// <summary>
        /// See <see cref="m_teams"/>
        /// </summary>
        protected DynamicArrayEx<ITeam> m_teamCacheOrg;

        TeamTemplate m_teamTemplate;
        int m_configurationId;

        #region Constructors

        /// <summary>
        /// Deserialization Constructor.
        /// </summary>
        public TeamMgrBase(ShadowConstructorOnly v)
        {
            m_teams = new DynamicArrayEx<ITeam>(MAX_TEAMS);
            m_teamCacheOrg = new DynamicArrayEx<ITeam>(MAX_TEAMS);
        }

        /// <summary>
        /// Default Constructor. The subclass fills m_teamCacheOrg with the teams it can use.
        /// </summary>
        public TeamMgrBase()
        {
            m_teams = new DynamicArrayEx<ITeam>(MAX_TEAMS);
            m_teamCacheOrg = new DynamicArrayEx<ITeam>(MAX_TEAMS);
        }

        /// <summary>
        /// No team is in use any more and every player plays alone.
        /// </summary>
        public virtual void SetToDefaults()
        {
            m_teams.Clear();
            m_teamTemplate = TeamTemplate.Individuals;
            ConfigurationChanged();
        }
        #endregion

        /// <summary>
        /// Call whenever the configuration changes.
        /// E.g. <see cref="Model.Rules.RuleSetIndividual.BeginMatch()"/>
        /// </summary>
        protected void ConfigurationChanged()
        {
            // Changing the id tells clients the team setup has changed; it goes back to 0 instead
            // of overflowing.
            ++m_configurationId;

            // The check is at int.MaxValue itself, so the id never reaches MaxValue and runs from
            // 0 to MaxValue minus 1.
            if (m_configurationId >= int.MaxValue)
            {
                m_configurationId = 0;
            }
        }

        #region ITeamMgr Used internally by internal Rules and Users

        /// <include file='ITeamMgr.xdoc' path='ITeamMgr/TeamTemplate/*'/>
        public TeamTemplate TeamTemplate
        {
            get { return m_teamTemplate; }
            set { m_teamTemplate = value; }
        }

        public IConstArray<ITeam> Teams { get { return m_teams; } }
        #endregion

        #region Methods used by the client

        /// <include file='ITeamMgr.xdoc' path='ITeamMgr/GetPartner/*'/>
        public IPlayer GetPartner(IPlayer player)
        {
            // Expects the player to already be on a team; a null player or team throws.
            return player.Team.GetPartner(player);
        }

        /// <include file='ITeamMgr.xdoc' path='ITeamMgr/ConfigurationId/*'/>
        public int ConfigurationId
        {
            get { return m_configurationId; }
            set { m_configurationId = value; }
        }
        #endregion

        #region ITaggable Members

        /// <include file='ITaggable.xdoc' path='ITaggable/Tag/*'/>
        object m_tag;
        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }
        #endregion

        #region IShadowable Members

        /// <include file='IShadowable.xdoc' path='IShadowable/SYS_Tag/*'/>
        ShadowTag m_shadowTag;
        public ShadowTag SYS_Tag
        {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        /// <include file='IShadowable.xdoc' path='IShadowable/Serialize/*'/>
        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
        {
            m_teams.Serialize(writer);
            writer.Write(m_teamTemplate);
            writer.Write(m_configurationId);
        }

        /// <include file='IShadowable.xdoc' path='IShadowable/Deserialize/*'/>
        public void Deserialize(IShadowReader reader)
        {
            m_teams.Deserialize(reader);
            reader.Read(out m_teamTemplate);
            reader.Read(out m_configurationId);
        }

        #endregion

        #region IDeserializationTrigger Members

        /// <include file='IDeserializationTrigger.xdoc' path='IDeserializationTrigger/DeserializationComplete/*'/>
        public void DeserializationComplete() { }

        #endregion
    }
}
