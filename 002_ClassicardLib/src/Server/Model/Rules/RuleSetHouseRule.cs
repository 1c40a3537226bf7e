namespace ClassicardLib.Server.Model.Rules
{
    using Libs.Net.Concepts.Shared;
    using Libs.Net.Shadow;
    using ClassicardLib.Shared.Model;

    public partial class RuleSetHouseRule : IRuleSetHouseRuleEx, IRuleSetHouseRule
    {
        /// <summary>
        /// One house rule: a fixed list of choices and the index of the one in use.
        /// </summary>
        int m_id;
        string m_strName;
        IRuleSetHouseRuleValue[] m_choices;
        int m_currentChoiceIdx;

        public RuleSetHouseRule(
            int id,
            string strName,
            IRuleSetHouseRuleValue[] choices,
            int defaultContentId
            )
        {
            m_id = id;
            m_strName = strName;
            m_choices = choices;
            // Values built without a content id take their place in the list as their id.
            for (int i = 0; i < m_choices.Length; i++)
            {
                RuleSetHouseRuleValue value = m_choices[i] as RuleSetHouseRuleValue;
                if (value != null)
                {
                    value.SetContentIdFromPosition(i);
                }
            }
            // The default is picked through SetChoice, so the choices must be assigned first.
            SetChoice(defaultContentId);
        }

        #region IRuleSetHouseRule Members

        public int Id { get { return m_id; } }

        public string Name { get { return m_strName; } }

        public IRuleSetHouseRuleValue Value
        {
            get { return m_choices[m_currentChoiceIdx]; }
            // Stores whatever IndexOfChoice returns for the given value.
            set { m_currentChoiceIdx = IndexOfChoice(value); }
        }

        public int NumValues { get { return m_choices.Length; } }

        public IRuleSetHouseRuleValue[] Choices { get { return m_choices; } }

        /// <returns>The choice whose content id is valueId, or null when no choice has it.</returns>
        public IRuleSetHouseRuleValue GetValueById(int valueId)
        {
            for (int i = 0; i < m_choices.Length; i++)
            {
                if (m_choices[i].ContentId == valueId)
                {
                    return m_choices[i];
                }
            }
            return null;
        }

        /// <returns>The index of the value among the choices, or -1.</returns>
        public int IndexOfChoice(IRuleSetHouseRuleValue value)
        {
            return System.Array.IndexOf(m_choices, value);
        }

        /// <summary>
        /// Picks the choice with the given content id; an id that no choice has leaves the current
        /// choice as it is.
        /// </summary>
        public void SetChoice(int contentId)
        {
            IRuleSetHouseRuleValue value = GetValueById(contentId);
            if (value != null)
            {
                m_currentChoiceIdx = IndexOfChoice(value);
            }
        }

        /// <summary>
        /// Wraps from the last choice back to the first, for example index 2 of 3 goes to 0.
        /// </summary>
        public void NextChoice()
        {
            ++m_currentChoiceIdx;
            if (m_currentChoiceIdx >= m_choices.Length)
            {
                m_currentChoiceIdx = 0;
            }
        }

        /// <summary>
        /// Wraps from the first choice to the last, for example index 0 of 3 goes to 2.
        /// </summary>
        public void PreviousChoice()
        {
            --m_currentChoiceIdx;
            if (m_currentChoiceIdx < 0)
            {
                m_currentChoiceIdx = m_choices.Length - 1;
            }
        }

        #endregion
    }
}
