/*
 * Defines the house rules a Knockout Whist table can choose from. Each option is a
 * RuleSetHouseRule with an id from Property, a caption, an array of values (name and description
 * strings) and a default index. The value arrays are static and filled once by the static
 * constructor, so every instance shares them. The instance constructor adds five options, closes
 * the rule list, then adds a single variant.
 */
using Libs.Net.Concepts.Facade;

using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Properties;

namespace ClassicardLib.Server.Model.Rules
{
	public class KnockoutWhistHR : RuleSetHouseRules
	{
		/// <summary>
		/// Each member's number is the id passed to its RuleSetHouseRule, from Trickcount 0 up to
		/// NumberCards 4.
		/// </summary>
		public enum Property
		{
			Trickcount,
			Honours,
			BreakingTrump,
			Scoring,
			NumberCards
		}

		/// <summary>
		/// The Value enums list their choices in the order of the matching arrays, so a value's
		/// number is its array index.
		/// </summary>
		public enum ValueTrickCount
		{
			Normal,
			HighCount
		}

		public enum ValuePointBonus
		{
			None,
			SevenPoints
		}

		public enum ValueTeams
		{
			Yes,
			No
		}

		public enum ValueHonours
		{
			Yes,
			No
		}

		public enum ValueBreakingTrump
		{
			Normal,
			Broken
		}

		public enum ValueScoring
		{
			Normal,
			Trickbased,
			Rubber
		}

		public enum ValueNumberCards
		{
			Seven,
			Twelve
		}

		private	static readonly	RuleSetHouseRuleValue[]	m_teams				= new RuleSetHouseRuleValue[2];
		private	static readonly	RuleSetHouseRuleValue[]	m_pointBonus		= new RuleSetHouseRuleValue[2];
		private	static readonly	RuleSetHouseRuleValue[]	m_trickcount		= new RuleSetHouseRuleValue[2];
		private	static readonly	RuleSetHouseRuleValue[]	m_honours			= new RuleSetHouseRuleValue[2];
		private	static readonly	RuleSetHouseRuleValue[]	m_breakingTrump		= new RuleSetHouseRuleValue[2];
		/// <summary>
		/// Three slots, one for each ValueScoring choice; each of the other arrays has two.
		/// </summary>
		private	static readonly	RuleSetHouseRuleValue[]	m_scoring			= new RuleSetHouseRuleValue[3];
		private	static readonly	RuleSetHouseRuleValue[]	m_numberCards		= new RuleSetHouseRuleValue[2];

		/// <summary>
		/// Fills the value arrays, each in the order of its Value enum.
		/// </summary>
		static KnockoutWhistHR()
		{
			m_teams[0]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_YES, Strings.TEXT_HR_KNOCKOUTWHIST_TEAMS_YES_DESC);
			m_teams[1]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_NO, Strings.TEXT_HR_KNOCKOUTWHIST_TEAMS_NO_DESC);
			m_pointBonus[0]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_NONE, Strings.TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_NONE_DESC);
			m_pointBonus[1]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_SEVENPOINTS, Strings.TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_SEVENPOINTS_DESC);
			m_trickcount[0]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_NORMAL, Strings.TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_NORMAL_DESC);
			m_trickcount[1]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_HIGHCOUNT, Strings.TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_HIGHCOUNT_DESC);
			m_honours[0]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_YES, Strings.TEXT_HR_KNOCKOUTWHIST_HONOURS_YES_DESC);
			m_honours[1]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_NO, Strings.TEXT_HR_KNOCKOUTWHIST_HONOURS_NO_DESC);
			m_breakingTrump[0]	= new RuleSetHouseRuleValue(Strings.TEXT_HR_NORMAL, Strings.TEXT_HR_KNOCKOUTWHIST_BREAKING_NORMAL_DESC);
			m_breakingTrump[1]	= new RuleSetHouseRuleValue(Strings.TEXT_HR_KNOCKOUTWHIST_BREAKING_ONLYBROKEN, Strings.TEXT_HR_KNOCKOUTWHIST_BREAKING_ONLYBROKEN_DESC);
			m_scoring[0]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_NORMAL, Strings.TEXT_HR_KNOCKOUTWHIST_SCORING_NORMAL_DESC);
			m_scoring[1]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_KNOCKOUTWHIST_SCORING_TRICKBASED, Strings.TEXT_HR_KNOCKOUTWHIST_SCORING_TRICKBASED_DESC);
			m_scoring[2]		= new RuleSetHouseRuleValue(Strings.TEXT_HR_KNOCKOUTWHIST_SCORING_RUBBER, Strings.TEXT_HR_KNOCKOUTWHIST_SCORING_RUBBER_DESC);
			m_numberCards[0]	= new RuleSetHouseRuleValue(Strings.TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_7, Strings.TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_7_DESC);
			m_numberCards[1]	= new RuleSetHouseRuleValue(Strings.TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_12, Strings.TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_12_DESC);
		}

		public KnockoutWhistHR()
		{
			Add(new RuleSetHouseRule((int)Property.Trickcount		, Strings.TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT		, m_trickcount		, 0));
			// Default index 1 is m_honours[1], so honours start at No. The other options start at
			// their first value.
			Add(new RuleSetHouseRule((int)Property.Honours			, Strings.TEXT_HR_KNOCKOUTWHIST_HONOURS			, m_honours			, 1));
			Add(new RuleSetHouseRule((int)Property.BreakingTrump	, Strings.TEXT_HR_KNOCKOUTWHIST_BREAKING_TRUMP	, m_breakingTrump	, 0));
			Add(new RuleSetHouseRule((int)Property.Scoring			, Strings.TEXT_HR_SCORING						, m_scoring			, 0));
			// Index 0 of m_numberCards is the seven-card choice.
			Add(new RuleSetHouseRule((int)Property.NumberCards		, Strings.TEXT_HR_KNOCKOUTWHIST_CARDNUMBER		, m_numberCards		, 0));

			// All options are added before RulesCompleted, and the variant is created between it
			// and VariantsCompleted.
			RulesCompleted();

			CreateVariant1();

			VariantsCompleted();
		}

		private void CreateVariant1()
		{
			// The only variant, captioned with the Normal text and given null as its second
			// argument.
			VariantCreate(Strings.TEXT_HR_NORMAL, null);
		}
	}
}
