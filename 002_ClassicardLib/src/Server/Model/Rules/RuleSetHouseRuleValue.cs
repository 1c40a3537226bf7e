using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model.Rules
{
	public class RuleSetHouseRuleValue : IRuleSetHouseRuleValue
	{
		string m_strName, m_strDesc;
		int m_value;
		int m_associatedValue;
		object m_tag;

		//standard
		public RuleSetHouseRuleValue(string strName, string strDesc, int value)
		{
			m_strName = strName;
			m_strDesc = strDesc;
			m_value = value;
			// The advanced constructor leaves m_associatedValue and m_tag at their defaults: 0 and
			// null.
			m_associatedValue = 0;
		}

		//advanced
		public RuleSetHouseRuleValue(string strName, string strDesc, int value, object tag)
		{
			m_strName = strName;
			m_strDesc = strDesc;
			m_value = value;
			m_tag = tag;
		}

		public string Name { get { return m_strName; } }

		public string Description { get { return m_strDesc; } }

		public int ContentId { get { return m_value; } }

		public int AssociatedValue { get { return m_associatedValue; } }

		public object Tag { get { return m_tag; } }
	}
}
