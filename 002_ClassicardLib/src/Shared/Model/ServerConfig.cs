using BeltaRo.Assert;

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

        public bool IsSinglePlayer => m_bIsSinglePlayer;

        public bool IsDev => m_bIsDev;

        public int TimeLimit => m_timeLimit;

        public IRuleSetInfo InitialRuleSet { set => m_initialRuleset = value; }
    }
}
