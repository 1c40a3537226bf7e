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
		/// Plain legal answer until this brain plays its own game: the lowest cards allowed.
		/// </summary>
		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards)
		{
			m_BrainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
		}

		/// <summary>
		/// Plain legal answer until this brain bids from its hand: the first bid offered.
		/// </summary>
		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
		{
			cmd.SelectBid(cmd.PossibleBids[0]);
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
