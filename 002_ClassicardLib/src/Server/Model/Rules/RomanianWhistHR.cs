using System;
using Libs.Net.Concepts.Facade;

using ClassicardLib.Shared.Model;
using ClassicardLib.Properties;

namespace ClassicardLib.Server.Model.Rules
{
	/// <summary>
	/// House rules for Romanian whist, one per Property entry; each rule's value array length must
	/// match the count of its matching Value enum.
	/// </summary>
	public class RomanianWhistHR : RuleSetHouseRules
	{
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
		/// The value arrays are static and shared by every instance, so they are sized once here
		/// rather than per game.
		/// </summary>
		private	static readonly	RuleSetHouseRuleValue[]	m_trump			= new RuleSetHouseRuleValue[2];
		private	static readonly	RuleSetHouseRuleValue[]	m_trumpSelection	= new RuleSetHouseRuleValue[3];
		private	static readonly	RuleSetHouseRuleValue[]	m_rounds			= new RuleSetHouseRuleValue[3];
		private	static readonly	RuleSetHouseRuleValue[]	m_jokers			= new RuleSetHouseRuleValue[3];
		private	static readonly	RuleSetHouseRuleValue[]	m_target			= new RuleSetHouseRuleValue[3];

		public RomanianWhistHR()
		{
			// The last argument is the default value index; Rounds starts at 1, which is
			// ValueRounds.Full.
			Add(new RuleSetHouseRule((int)Property.Trump			, Strings.TEXT_HR_OHHELL_TRUMP				, m_trump			, 0));
			Add(new RuleSetHouseRule((int)Property.TrumpSelection	, Strings.TEXT_HR_OHHELL_TRUMP_SELECTION	, m_trumpSelection	, 0));
			Add(new RuleSetHouseRule((int)Property.Rounds			, Strings.TEXT_HR_OHHELL_ROUNDS				, m_rounds			, 1));
			Add(new RuleSetHouseRule((int)Property.Jokers			, Strings.TEXT_HR_JOKERS					, m_jokers			, 0));
			Add(new RuleSetHouseRule((int)Property.Target			, Strings.TEXT_HR_TARGET					, m_target			, 0));

			// RulesCompleted comes after all Add calls and before any variant is created, because
			// variants refer to the finished rule list.
			RulesCompleted();

			CreateVariant1();

			VariantsCompleted();
		}

		private void CreateVariant1()
		{
			// A null value list gives the Normal variant with every rule left at its default
			// index.
			VariantCreate(Strings.TEXT_HR_NORMAL, null);
		}
	}
}
