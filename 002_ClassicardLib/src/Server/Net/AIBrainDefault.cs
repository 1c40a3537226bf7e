using Libs.Util;
using Libs.Util.Container;

using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Minimal brain that always selects Clubs. Its answers are legal in any game: the lowest
	/// cards the rules allow, the first bid offered.
	/// </summary>
	internal class AIBrainDefault : IAIBrain
	{
		IRuleSetInfo m_ruleSetInfo;
		BrainHelper m_brainHelper = new BrainHelper();

		public AIBrainDefault(IRuleSetInfo ruleSetInfo)
		{
			m_ruleSetInfo = ruleSetInfo;
		}

		#region IAIBrain Members

		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, DynamicArray<int> selectedCards)
		{
			m_brainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);

			// With nothing to choose from, a pass is the only answer left.
			if (selectedCards.Count == 0 && cmd.AllowPass)
			{
				cmd.Pass();
			}
		}

		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
		{
			cmd.SelectBid(cmd.PossibleBids[0]);
		}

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
