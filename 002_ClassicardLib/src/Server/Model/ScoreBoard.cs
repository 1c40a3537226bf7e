using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using Libs.Util.Container;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model
{
    class ScoreBoard : ScoreBoardBase
    {
        private DynamicArray<TeamRecord> m_teamScore = new DynamicArray<TeamRecord>(TeamMgrBase.MAX_TEAMS);
        private ITeamMgr m_teamMgr;
        private IRules m_rules;

        private struct TeamRecord
        {
            public int Score;
            public ITeam Team;
        }

        class CompareLowestFirst : IComparer<TeamRecord>
        {
            /// <summary>
            /// Scores 3 and 7 give -4, so 3 sorts first.
            /// </summary>
            public int Compare(TeamRecord x, TeamRecord y)
            {
                return x.Score - y.Score;
            }
        }
        class CompareHighestFirst : IComparer<TeamRecord>
        {
            public int Compare(TeamRecord x, TeamRecord y)
            {
                // Scores 3 and 7 give 4, so 7 sorts first.
                return y.Score - x.Score;
            }
        }
        /// <summary>
        /// Both comparers hold no state, so one shared instance of each serves every scoreboard.
        /// </summary>
        static IComparer<TeamRecord> g_sortLow = 
            new CompareLowestFirst();
        static IComparer<TeamRecord> g_sortHigh = 
            new CompareHighestFirst();

        /// <summary>
        /// Ranks the teams of teamMgr by their points, as the point system of rules says.
        /// </summary>
        public ScoreBoard(ITeamMgr teamMgr, IRules rules)
        {
            m_teamMgr = teamMgr;
            m_rules = rules;
        }

        public override void SetToDefaults()
        {
            base.SetToDefaults();
            m_teamScore.Clear();
        }

        /// <summary>
        /// Orders the teams best first. A team's score is its match points (PointType.Round), which
        /// each member holds; the best is the lowest or the highest, as the point system says.
        /// </summary>
        public void Rank()
        {
            m_teamScore.Clear();
            for (int i = 0; i < m_teamMgr.Teams.Count; i++)
            {
                TeamRecord record;
                record.Team = m_teamMgr.Teams[i];
                record.Score = record.Team.Members[0].GetPoints(PointType.Round);
                m_teamScore.Add(record);
            }

            m_teamScore.Sort(m_rules.PointSystem == PointSystem.LOWEST_IS_BEST ? g_sortLow : g_sortHigh);

            m_teams.Clear();
            for (int i = 0; i < m_teamScore.Count; i++)
            {
                m_teams.Add(m_teamScore[i].Team);
            }
        }
    }
}
