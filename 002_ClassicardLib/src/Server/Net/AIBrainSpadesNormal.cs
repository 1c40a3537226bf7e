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
		/// Plain legal answer until this brain chooses from its hand.
		/// </summary>
		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
		{
			cmd.SelectSuite(CardSuite.Clubs);
		}

		/// <summary>
		/// Plain legal answer until this brain plays its own game: the lowest cards allowed.
		/// </summary>
		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards)
		{
			m_brainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
		}

		/// <summary>
		/// Plain legal answer until this brain bids from its hand: the first bid offered.
		/// </summary>
		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
		{
			cmd.SelectBid(cmd.PossibleBids[0]);
		}

		/// <summary>
		/// Makes a fresh brain with the same rule set info but none of this one's state.
		/// </summary>
		public IAIBrain NewInstance() { return new AIBrainSpadesNormal(m_ruleSetInfo); }
	}
}
