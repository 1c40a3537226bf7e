using Libs.Util;

using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Model.Rules;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Easy Euchre brain; suit selection always returns Clubs.
	/// </summary>
	internal class AIBrainEuchreEasy : IAIBrain
	{
		IRuleSetInfo m_ruleSetInfo;
		IGame m_world;
		BrainHelper m_BrainHelper;

		public AIBrainEuchreEasy(IRuleSetInfo ruleSetInfo)
		{
			m_ruleSetInfo = ruleSetInfo;
			m_BrainHelper = new BrainHelper();
		}

		#region IAIBrain Members

		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
		{
			cmd.SelectSuite(CardSuite.Clubs);  
		}

		/// <summary>
		/// A replacement is the Normal brain, not another Easy one.
		/// </summary>
		public IAIBrain NewInstance()
		{
			return new AIBrainEuchreNormal(m_ruleSetInfo);
		}

		#endregion
	}
}
