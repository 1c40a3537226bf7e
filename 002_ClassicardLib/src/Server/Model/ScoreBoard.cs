using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using Libs.Util.Container;
using HArr = Libs.Util.Container.HighPerformanceArray.HighPerformanceArray;
using HList = Libs.Util.Container.HighPerformanceCollection.HighPerformanceList;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model
{
    class ScoreBoard : ScoreBoardBase
    {
        private DynamicArray<TeamRecord> m_teamScore;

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
    }
}
