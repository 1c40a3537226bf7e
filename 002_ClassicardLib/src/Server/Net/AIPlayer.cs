namespace ClassicardLib.Server.Net
{
	partial class AIPlayer
	{
		//---------------------------------------------------------------------
		// The various brains

		private IAIBrain	m_brainDefault;

		private IAIBrain	m_brainHeartsEasy;
		private IAIBrain	m_brainHeartsNormal;

		private IAIBrain	m_brainKnockoutWhistEasy;

		private IAIBrain	m_brainSpadesEasy;
		private IAIBrain	m_brainSpadesNormal;

		private IAIBrain	m_brainRomanianWhistEasy;
		private IAIBrain	m_brainRomanianWhistNormal;

		private IAIBrain	m_brainEuchreNormal;

		private	IAIBrain	m_brain;

		int							m_thinkTicksCount;
		Libs.Util.Container.DynamicArray<int> m_selectedCards			= new Libs.Util.Container.DynamicArray<int>();

		Facade.Model.ICommand		m_lastCmd;
		Facade.Model.ICommand		m_cmd;

		Facade.Model.IGame			m_game;
		int							m_playerIdx;
		int							m_thinkTicks;

		bool						m_bIsEnabled;

		Shared.Model.IRuleSetInfo	m_ruleSetInfo;

		public bool IsEnabled	
		{ 
			get { return m_bIsEnabled; }
		}

		/// <summary>
		/// The command is passed to the AI before it thinks, so Think works on the latest command;
		/// a disabled player does nothing.
		/// </summary>
		public void Update(bool bForceInstant)
		{
			if(m_bIsEnabled)
			{
				CommandToAI();
				Think(bForceInstant);
			}
		}
	}

}
