namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Hearts AI at normal level; it keeps the rule set info so NewInstance can build a fresh copy
	/// with no shared helper state.
	/// </summary>
	class AIBrainHeartsNormal : IAIBrain
	{
		Shared.Model.IRuleSetInfo	m_ruleSetInfo;
		BrainHelper					m_brainHelper = new BrainHelper();

		public AIBrainHeartsNormal(Shared.Model.IRuleSetInfo ruleSetInfo)
		{
			m_ruleSetInfo = ruleSetInfo;
		}

		public void SelectSuite(Facade.Model.IGame game, int playerIdx, Facade.Model.ICommandPlayerSelectSuite cmd)
		{
			// Whenever this brain is asked for a suit, it chooses Spades.
			cmd.SelectSuite(Facade.Model.CardSuite.Spades);
		}

		public IAIBrain NewInstance()
		{
			return new AIBrainHeartsNormal(m_ruleSetInfo);
		}
	}
}
