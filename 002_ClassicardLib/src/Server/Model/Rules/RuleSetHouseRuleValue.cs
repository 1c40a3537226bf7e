using System;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model.Rules
{
	public class RuleSetHouseRuleValue : IRuleSetHouseRuleValue
	{
		/// <summary>
		/// The content id of a value built without one; the rule that holds the value gives it its
		/// place in the rule's list of choices instead.
		/// </summary>
		const int NO_CONTENT_ID = -1;

		string m_strName, m_strDesc;
		int m_value;
		int m_associatedValue;
		object m_tag;

		//simple: the content id comes from the value's place in its rule's choices
		public RuleSetHouseRuleValue(string strName)
			: this(strName, null, NO_CONTENT_ID)
		{
		}

		public RuleSetHouseRuleValue(string strName, string strDesc)
			: this(strName, strDesc, NO_CONTENT_ID)
		{
		}

		/// <summary>
		/// A value that stands for a number, such as the points a card counts or the score that
		/// ends a match; rules read it through RuleGetAssociatedValue.
		/// </summary>
		public RuleSetHouseRuleValue(string strName, int associatedValue)
			: this(strName, null, NO_CONTENT_ID)
		{
			m_associatedValue = associatedValue;
		}

		//enum: the content id is the enum member's number
		public RuleSetHouseRuleValue(Enum value, string strName)
			: this(strName, null, Convert.ToInt32(value))
		{
		}

		public RuleSetHouseRuleValue(Enum value, string strName, int associatedValue)
			: this(value, strName)
		{
			m_associatedValue = associatedValue;
		}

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

		/// <summary>
		/// Gives a value built without a content id the index of its place in the rule's choices;
		/// a value that has one keeps it.
		/// </summary>
		internal void SetContentIdFromPosition(int idx)
		{
			if (m_value == NO_CONTENT_ID)
			{
				m_value = idx;
			}
		}
	}
}
