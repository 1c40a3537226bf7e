/*
 * Tracks a run of tests, each made of several matches: NextTest and NextMatch advance the
 * counters, and the properties also give totals over the whole run.
 */
using System;

namespace ClassicardLib.Client.View.Game
{
	public class GameTestConfig
	{
		int			m_matchIdx;
		int			m_numMatches;

		int			m_testCurrentIdx = 0;
		int			m_testTotal;

		System.DateTime			m_startTime;

		public int MatchIdx		
		{ 
			get { return m_matchIdx; }
		}

		public int NumMatches	
		{ 
			get { return m_numMatches; }
		}

		public int	TestCurrentIdx
		{
			get { return m_testCurrentIdx; }
		}

		public int	TestTotal
		{
			get { return m_testTotal; }
		}

		/// <summary>
		/// Counts from 0 over the run and treats both counters as 1-based. Example: test 2, match
		/// 3, with 4 matches a test, gives 1*4 + 3 - 1 = 6.
		/// </summary>
		public int TotalMatchIdx
		{
			get { return (TestCurrentIdx - 1) * NumMatches + m_matchIdx - 1; }
		}

		public int TotalMatches
		{
			get { return TestTotal * NumMatches; }
		}

		public void NextTest()
		{
			m_testCurrentIdx++;
			m_matchIdx = 0;
		}

		public void NextMatch()
		{
			m_matchIdx++;
		}
	}
}
