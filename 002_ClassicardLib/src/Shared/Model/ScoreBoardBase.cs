using ClassicardLib.Facade.Model;
using Libs.Net.Concepts.Shared;

namespace ClassicardLib.Shared.Model
{
    /// <summary>
    /// Teams returns m_teams itself as a read-only view. Nothing here creates it, so Teams is null
    /// until a subclass assigns m_teams.
    /// </summary>
    public class ScoreBoardBase : IScoreBoard
    {
        protected DynamicArrayEx<ITeam> m_teams;
        object m_tag;
        Libs.Net.Shadow.ShadowTag m_shadowTag;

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

        #region IGameState Members

        public void DeserializationComplete() { }

        #endregion
    }
}
