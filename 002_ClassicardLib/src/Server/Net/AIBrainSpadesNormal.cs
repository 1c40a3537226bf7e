using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using BeltaRo.Container;

namespace ClassicardLib.Server.Net
{
	internal class AIBrainSpadesNormal : IAIBrain
	{
		IGame m_world;
		int m_playerIdx;
		BrainHelper m_brainHelper;
		IRuleSetInfo m_ruleSetInfo;
		bool m_bSuicideMode;

		public AIBrainSpadesNormal(IRuleSetInfo ruleSetInfo)
		{
			m_ruleSetInfo = ruleSetInfo;
			// Variant id 7 turns on suicide mode.
			m_bSuicideMode = m_ruleSetInfo.HouseRules.Variant.Id == 7;
			m_brainHelper = new BrainHelper();
		}

		/// <summary>
		/// Makes a fresh brain with the same rule set info but none of this one's state.
		/// </summary>
		public IAIBrain NewInstance() { return new AIBrainSpadesNormal(m_ruleSetInfo); }
	}
}
