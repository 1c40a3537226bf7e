using Libs.Util;

using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Minimal brain that always selects Clubs.
	/// </summary>
	internal class AIBrainDefault : IAIBrain
	{
		IRuleSetInfo m_ruleSetInfo;

		public AIBrainDefault(IRuleSetInfo ruleSetInfo)
		{
			m_ruleSetInfo = ruleSetInfo;
		}

		#region IAIBrain Members

		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
		{
			cmd.SelectSuite(CardSuite.Clubs);
		}

		/// <summary>
		/// Fresh instance with the same rule set info, used by the firewall for recovery.
		/// </summary>
		public IAIBrain NewInstance()
		{
            return new AIBrainDefault(m_ruleSetInfo);
		}

		#endregion
	}
}
