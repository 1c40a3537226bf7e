namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Plays one seat: it answers the seat's pending command with the brain of the rule set,
	/// after thinking for a while, and does nothing while it is disabled.
	/// </summary>
	partial class AIPlayer
	{
		/// <summary>
		/// Upper limit on the cards of one answer.
		/// </summary>
		const int MAX_SELECTED_CARDS = 128;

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
		Libs.Util.Container.DynamicArray<int> m_selectedCards			= new Libs.Util.Container.DynamicArray<int>(MAX_SELECTED_CARDS);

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

		/// <param name="aiThinkDelay">How many updates the AI waits before it answers a command.</param>
		public AIPlayer(Facade.Model.IGame game, Shared.Model.IRuleSetInfo ruleSetInfo, int playerIdx, int aiThinkDelay)
		{
			m_game			= game;
			m_ruleSetInfo	= ruleSetInfo;
			m_playerIdx		= playerIdx;
			m_thinkTicks	= aiThinkDelay;
			m_bIsEnabled	= true;

			m_brainDefault	= new AIBrainDefault(ruleSetInfo);
			m_brain			= new AIBrainFirewall(CreateBrain(), m_brainDefault);
		}

		public void Enable()
		{
			m_bIsEnabled = true;
		}

		public void Disable()
		{
			m_bIsEnabled = false;
		}

		/// <summary>
		/// The brain for the rule set: the normal one where there is one (nothing in the game sets a
		/// difficulty), the easy one where that is all there is, and the default brain for a game
		/// without a brain of its own.
		/// </summary>
		IAIBrain CreateBrain()
		{
			switch (m_ruleSetInfo.RuleSet)
			{
				case Facade.Model.RuleSet.Hearts:
					m_brainHeartsNormal			= new AIBrainHeartsNormal(m_ruleSetInfo);
					return m_brainHeartsNormal;

				case Facade.Model.RuleSet.Spades:
					m_brainSpadesNormal			= new AIBrainSpadesNormal(m_ruleSetInfo);
					return m_brainSpadesNormal;

				case Facade.Model.RuleSet.RomanianWhist:
					m_brainRomanianWhistNormal	= new AIBrainRomanianWhistNormal(m_ruleSetInfo);
					return m_brainRomanianWhistNormal;

				case Facade.Model.RuleSet.Euchre:
					m_brainEuchreNormal			= new AIBrainEuchreNormal(m_ruleSetInfo);
					return m_brainEuchreNormal;

				case Facade.Model.RuleSet.KnockoutWhist:
					m_brainKnockoutWhistEasy	= new AIBrainWhistEasy(m_ruleSetInfo);
					return m_brainKnockoutWhistEasy;

				default:
					return m_brainDefault;
			}
		}

		/// <summary>
		/// Takes the seat's pending command; a new command starts the thinking time again.
		/// </summary>
		void CommandToAI()
		{
			m_cmd = m_game.Players[m_playerIdx].GetPendingCommand();
			if (m_cmd != m_lastCmd)
			{
				m_lastCmd			= m_cmd;
				m_thinkTicksCount	= 0;
			}
		}

		/// <summary>
		/// Answers the command once the think delay has passed, or at once when forced.
		/// </summary>
		void Think(bool bForceInstant)
		{
			if (m_cmd == null || m_cmd.IsAnswered)
			{
				return;
			}

			if (!bForceInstant && m_thinkTicksCount < m_thinkTicks)
			{
				m_thinkTicksCount++;
				return;
			}

			if (m_cmd is Facade.Model.ICommandPlayerSelectCards)
			{
				m_brain.SelectCards(m_game, m_playerIdx, (Facade.Model.ICommandPlayerSelectCards)m_cmd, m_selectedCards);
			}
			else if (m_cmd is Facade.Model.ICommandPlayerSelectBid)
			{
				m_brain.SelectBid(m_game, m_playerIdx, (Facade.Model.ICommandPlayerSelectBid)m_cmd);
			}
			else if (m_cmd is Facade.Model.ICommandPlayerSelectSuite)
			{
				m_brain.SelectSuite(m_game, m_playerIdx, (Facade.Model.ICommandPlayerSelectSuite)m_cmd);
			}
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
