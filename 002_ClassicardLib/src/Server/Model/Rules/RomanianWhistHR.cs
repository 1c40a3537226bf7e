/*
 * Defines the house rules a Romanian Whist table can choose from. Each option pairs a Property id
 * and a caption with a static array of values and a default index. The static constructor fills
 * the arrays once for all instances. The instance constructor adds the five options, closes the
 * rule list and adds one variant.
 */
using System;
using Libs.Net.Concepts.Facade;

using ClassicardLib.Shared.Model;
using ClassicardLib.Properties;

namespace ClassicardLib.Server.Model.Rules
{
	public class RomanianWhistHR : RuleSetHouseRules
	{
		/// <summary>
		/// Trump is 0 and Target is 4; these numbers are the ids the options are created with.
		/// </summary>
		public enum Property
		{
			Trump,
			TrumpSelection,
			Rounds,
			Jokers,
			Target
		}

		public enum ValueTrump
		{
			Free,
			Forced
		}

		/// <summary>
		/// The order matches m_trumpSelection: Deck, HighDeck and Spades are 0 to 2.
		/// </summary>
		public enum ValueTrumpSelection
		{
			Deck,
			HighDeck,
			Spades
		}

		public enum ValueRounds
		{
			Half,
			Full,
			Reverse
		}

		public enum ValueJokers
		{
			None,
			One,
			Two
		}

		public enum ValueTarget
		{
			Rounds,
			WinnerTakesAll,
			Points
		}

		/// <summary>
		/// m_trump holds the two ValueTrump choices; each of the other four arrays has three slots.
		/// </summary>
		private	static readonly	RuleSetHouseRuleValue[]	m_trump			= new RuleSetHouseRuleValue[2];
		private	static readonly	RuleSetHouseRuleValue[]	m_trumpSelection	= new RuleSetHouseRuleValue[3];
		private	static readonly	RuleSetHouseRuleValue[]	m_rounds			= new RuleSetHouseRuleValue[3];
		private	static readonly	RuleSetHouseRuleValue[]	m_jokers			= new RuleSetHouseRuleValue[3];
		private	static readonly	RuleSetHouseRuleValue[]	m_target			= new RuleSetHouseRuleValue[3];

		/// <summary>
		/// Fills the value arrays, each in the order of its Value enum, with Oh Hell's texts.
		/// </summary>
		static RomanianWhistHR()
		{
			m_trump[0]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_TRUMP_FREE, Strings.TEXT_HR_OHHELL_TRUMP_FREE_DESC);
			m_trump[1]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_TRUMP_FORCED, Strings.TEXT_HR_OHHELL_TRUMP_FORCED_DESC);
			m_trumpSelection[0]	= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_TRUMP_SELECTION_DECK, Strings.TEXT_HR_OHHELL_TRUMP_SELECTION_DECK_DESC);
			m_trumpSelection[1]	= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_TRUMP_SELECTION_HIGH_DECK, Strings.TEXT_HR_OHHELL_TRUMP_SELECTION_HIGH_DECK_DESC);
			m_trumpSelection[2]	= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES, Strings.TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES_DESC);
			// The round names come from Oh Hell, but their descriptions are Romanian Whist's own.
			m_rounds[0]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_ROUNDS_HALF, Strings.TEXT_HR_ROMANIANWHIST_ROUNDS_HALF_DESC);
			m_rounds[1]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_ROUNDS_FULL, Strings.TEXT_HR_ROMANIANWHIST_ROUNDS_FULL_DESC);
			m_rounds[2]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_ROUNDS_REVERSE, Strings.TEXT_HR_ROMANIANWHIST_ROUNDS_REVERSE_DESC);
			// Jokers None and One use the shared generic labels, while Two has an Oh Hell label.
			m_jokers[0]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_NONE, Strings.TEXT_HR_OHHELL_JOKERS_NONE_DESC);
			m_jokers[1]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_ONE, Strings.TEXT_HR_OHHELL_JOKERS_ONE_DESC);
			m_jokers[2]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_JOKERS_TWO, Strings.TEXT_HR_OHHELL_JOKERS_TWO_DESC);
			m_target[0]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_TARGET_ROUNDS, Strings.TEXT_HR_OHHELL_TARGET_ROUNDS_DESC);
			m_target[1]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_TARGET_WINNER, Strings.TEXT_HR_OHHELL_TARGET_WINNER_DESC);
			m_target[2]			= new RuleSetHouseRuleValue(Strings.TEXT_HR_OHHELL_TARGET_POINTS, Strings.TEXT_HR_OHHELL_TARGET_POINTS_DESC);
		}

		public RomanianWhistHR()
		{
			Add(new RuleSetHouseRule((int)Property.Trump			, Strings.TEXT_HR_OHHELL_TRUMP				, m_trump			, 0));
			Add(new RuleSetHouseRule((int)Property.TrumpSelection	, Strings.TEXT_HR_OHHELL_TRUMP_SELECTION	, m_trumpSelection	, 0));
			// Default 1 is m_rounds[1], so rounds start at Full. Every other option starts at
			// index 0: free trump, Deck selection, no jokers and the Rounds target.
			Add(new RuleSetHouseRule((int)Property.Rounds			, Strings.TEXT_HR_OHHELL_ROUNDS				, m_rounds			, 1));
			Add(new RuleSetHouseRule((int)Property.Jokers			, Strings.TEXT_HR_JOKERS					, m_jokers			, 0));
			Add(new RuleSetHouseRule((int)Property.Target			, Strings.TEXT_HR_TARGET					, m_target			, 0));

			// All rules are added before RulesCompleted, and the one variant before
			// VariantsCompleted.
			RulesCompleted();

			CreateVariant1();

			VariantsCompleted();
		}

		private void CreateVariant1()
		{
			VariantCreate(Strings.TEXT_HR_NORMAL, null);
		}
	}
}
