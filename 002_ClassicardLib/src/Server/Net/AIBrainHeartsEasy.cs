using Libs.Net.Shadow;
using Libs.Net.Concepts.Facade;
using ClassicardLib.Facade.Game.Rule.Score;
using ClassicardLib.Facade.Game.Rule.Match;
using ClassicardLib.Facade.Game.Rule.Deal;
using ClassicardLib.Facade.Game.Rule.Round;
using ClassicardLib.Facade.Game.Rule.Turn;

using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Net;

namespace ClassicardLib.Server.Net
{
	class AIBrainHeartsEasy : IAIBrain
	{
		BrainHelper m_BrainHelper;
		IRuleSetInfo m_ruleSetInfo = null;
		//---------------------------------------------

		public AIBrainHeartsEasy(IRuleSetInfo ruleSetInfo)
        {
			m_ruleSetInfo = ruleSetInfo;
			m_BrainHelper = new BrainHelper();
        }

		//---------------------------------------------
		//From IAIBrain (called from AIBrainController)

		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
        {
			// Spades is always chosen, whatever the game state.
			cmd.SelectSuite(CardSuite.Spades);
        }

		/// <summary>
		/// This returns a new brain for the same rule set, so each AI player has its own helper.
		/// </summary>
		public IAIBrain NewInstance()
		{
			return new AIBrainHeartsEasy(m_ruleSetInfo);
		}
	}
}
