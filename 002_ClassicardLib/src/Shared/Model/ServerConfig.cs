using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model
{
    /// <summary>
    /// Settings a server session starts with; the initial rule set can only be written from
    /// outside.
    /// </summary>
    public class ServerConfig
    {
        private int[] m_delays;
        private IRuleSetInfo m_initialRuleset;
        private bool m_bIsSinglePlayer;
        private bool m_bIsDev;
        private int m_timeLimit;

        /// <summary>
        /// A session of the rule set with ClassicardLib.Config's delays, no response time limit
        /// and no developer rights.
        /// </summary>
        public ServerConfig(IRuleSetInfo initialRuleSet, bool isSinglePlayer)
        {
            m_initialRuleset = initialRuleSet;
            m_bIsSinglePlayer = isSinglePlayer;
            // Indexed by DelayTypes.
            m_delays = new int[]
            {
                Config.DefaultAIThinkDelay,
                Config.DefaultTrickDelay,
                Config.DefaultEndRoundDelay,
                Config.DefaultCardDealingDelay
            };
        }

        public bool IsSinglePlayer => m_bIsSinglePlayer;

        public bool IsDev => m_bIsDev;

        /// <summary>
        /// The time a player has to answer a command, in seconds; 0 for no limit.
        /// </summary>
        public int TimeLimit { get => m_timeLimit; set => m_timeLimit = value; }

        public IRuleSetInfo InitialRuleSet { get => m_initialRuleset; set => m_initialRuleset = value; }

        /// <returns>The length of the delay in ms.</returns>
        public int GetDelay(DelayTypes type)
        {
            return m_delays[(int)type];
        }
    }
}
