using ClassicardLib.Facade.Model;
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;

namespace ClassicardLib.Shared.Model
{
    /// <summary>
    /// Teams returns m_teams itself as a read-only view: the teams ranked best first, as the
    /// server's ScoreBoard orders them.
    /// </summary>
    public class ScoreBoardBase : IScoreBoard, IGameState
    {
        protected DynamicArrayEx<ITeam> m_teams;
        object m_tag;
        Libs.Net.Shadow.ShadowTag m_shadowTag;

        /// <summary>
        /// Builds the blank board that replication fills.
        /// </summary>
        public ScoreBoardBase(ShadowConstructorOnly v)
        {
            m_teams = new DynamicArrayEx<ITeam>(TeamMgrBase.MAX_TEAMS);
        }

        public ScoreBoardBase()
        {
            m_teams = new DynamicArrayEx<ITeam>(TeamMgrBase.MAX_TEAMS);
            SetToDefaults();
        }

        /// <summary>
        /// Empties the ranking.
        /// </summary>
        public virtual void SetToDefaults()
        {
            m_teams.Clear();
        }

        public Libs.Util.Container.IConstArray<ITeam> Teams
        {
            get { return m_teams; }
        }

        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public Libs.Net.Shadow.ShadowTag SYS_Tag
        {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
        {
            m_teams.Serialize(writer);
        }

        public void Deserialize(IShadowReader reader)
        {
            m_teams.Deserialize(reader);
        }

        #region IGameState Members

        public void DeserializationComplete() { }

        #endregion
    }
}
