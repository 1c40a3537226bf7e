/*
 * Declares Oh Hell's six house rules. Each rule has an enum of its choices and a table of values
 * giving a name, a description and a content id. The constructor adds every rule with its default,
 * calls RulesCompleted, creates one named variant and then calls VariantsCompleted. Each value's
 * content id is its enum member's number, so rule code can cast a rule's value back to these
 * enums.
 */
using System;
using System.Linq;

using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using p = ClassicardLib.Properties.Strings;

namespace ClassicardLib.Server.Model.Rules
{
	public partial class OhHellHR : RuleSetHouseRules
	{
		/// <summary>
		/// The members' numbers are the rule ids passed to Add, so reordering them changes which id
		/// each rule has.
		/// </summary>
		public enum Property
		{
			Trump,
			TrumpSelection,
			Rounds,
			Jokers,
			Target,
			Scoring,
		}

		public enum ValueTrump
		{
			Free,
			Forced,
		}

		public enum ValueTrumpSelection
		{
			Deck,
			HighDeck,
			Spades,
		}

		public enum ValueRounds
		{
			Half,
			Full,
			Reverse,
		}

		public enum ValueJokers
		{
			None,
			One,
			Two,
		}

		public enum ValueTarget
		{
			Rounds,
			WinnerTakesAll,
			Points,
		}

		public enum ValueScoring
		{
			Positive,
			Negative,
		}

		/// <summary>
		/// The third argument is the content id. In every table here it equals the enum number and
		/// also the value's position in the table.
		/// </summary>
		private static readonly RuleSetHouseRuleValue[] m_trump =
		{
			new RuleSetHouseRuleValue("Free".SLT(), p.TEXT_HR_OHHELL_TRUMP_FREE, (int)ValueTrump.Free),
			new RuleSetHouseRuleValue("Forced".SLT(), p.TEXT_HR_OHHELL_TRUMP_FORCED, (int)ValueTrump.Forced),
		};
		private static readonly RuleSetHouseRuleValue[] m_trumpSelection =
		{
			new RuleSetHouseRuleValue("Deck".SLT(), p.TEXT_HR_OHHELL_TRUMP_SELECTION_DECK, (int)ValueTrumpSelection.Deck),
			new RuleSetHouseRuleValue("HighDeck".SLT(), p.TEXT_HR_OHHELL_TRUMP_SELECTION_HIGHDECK, (int)ValueTrumpSelection.HighDeck),
			new RuleSetHouseRuleValue("Spades".SLT(), p.TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES, (int)ValueTrumpSelection.Spades),
		};
		private static readonly RuleSetHouseRuleValue[] m_rounds =
		{
			new RuleSetHouseRuleValue("Half".SLT(), p.TEXT_HR_OHHELL_ROUNDS_HALF, (int)ValueRounds.Half),
			new RuleSetHouseRuleValue("Full".SLT(), p.TEXT_HR_OHHELL_ROUNDS_FULL, (int)ValueRounds.Full),
			new RuleSetHouseRuleValue("Reverse".SLT(), p.TEXT_HR_OHHELL_ROUNDS_REVERSE, (int)ValueRounds.Reverse),
		};
		private static readonly RuleSetHouseRuleValue[] m_jokers =
		{
			new RuleSetHouseRuleValue("None".SLT(), p.TEXT_HR_OHHELL_JOKERS_NONE, (int)ValueJokers.None),
			new RuleSetHouseRuleValue("One".SLT(), p.TEXT_HR_OHHELL_JOKERS_ONE, (int)ValueJokers.One),
			new RuleSetHouseRuleValue("Two".SLT(), p.TEXT_HR_OHHELL_JOKERS_TWO, (int)ValueJokers.Two),
		};
		private static readonly RuleSetHouseRuleValue[] m_target =
		{
			new RuleSetHouseRuleValue("Rounds".SLT(), p.TEXT_HR_OHHELL_TARGET_ROUNDS, (int)ValueTarget.Rounds),
			new RuleSetHouseRuleValue("Winner Takes All".SLT(), p.TEXT_HR_OHHELL_TARGET_WINNERTAKESALL, (int)ValueTarget.WinnerTakesAll),
			new RuleSetHouseRuleValue("Points".SLT(), p.TEXT_HR_OHHELL_TARGET_POINTS, (int)ValueTarget.Points),
		};
		private static readonly RuleSetHouseRuleValue[] m_scoring =
		{
			new RuleSetHouseRuleValue("Positive".SLT(), p.TEXT_HR_OHHELL_SCORING_POSITIVE, (int)ValueScoring.Positive),
			new RuleSetHouseRuleValue("Negative".SLT(), p.TEXT_HR_OHHELL_SCORING_NEGATIVE, (int)ValueScoring.Negative),
		};

		public OhHellHR()
		{
			//                      id                 name                   values    defaultIdx
			Add(new RuleSetHouseRule((int)Property.Trump, p.TEXT_HR_OHHELL_TRUMP, m_trump, (int)ValueTrump.Free));
			Add(new RuleSetHouseRule((int)Property.TrumpSelection, p.TEXT_HR_OHHELL_TRUMP_SELECTION, m_trumpSelection, (int)ValueTrumpSelection.Deck));
			// The default is taken as an index into the values. Because each table lists its
			// values in enum order, the enum member works as that index; for Rounds, Full is index
			// 1.
			Add(new RuleSetHouseRule((int)Property.Rounds, p.TEXT_HR_OHHELL_ROUNDS, m_rounds, (int)ValueRounds.Full));
			// The numbers of ValueJokers equal the joker counts: None 0, One 1, Two 2.
			Add(new RuleSetHouseRule((int)Property.Jokers, p.TEXT_HR_JOKERS, m_jokers, (int)ValueJokers.None));
			Add(new RuleSetHouseRule((int)Property.Target, p.TEXT_HR_TARGET, m_target, (int)ValueTarget.Rounds));
			Add(new RuleSetHouseRule((int)Property.Scoring, p.TEXT_HR_SCORING, m_scoring, (int)ValueScoring.Positive));
			RulesCompleted();

			CreateVariant1();

			VariantsCompleted();
		}

		/// <summary>
		/// Oh Shit, the game under another name: every rule at its default.
		/// </summary>
		private void CreateVariant1()
		{
			VariantCreate(p.TEXT_HR_OHHELL_VARIANT_OH_SHIT, null);
		}
	}
}
