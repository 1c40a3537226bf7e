using Microsoft.Xna.Framework;

using ClassicardLib.Properties;

namespace ClassicardLib.Server.Model.Rules
{
	/// <summary>
	/// Spades house rules; each descriptor array supplies the menu text for one choice.
	/// </summary>
	public class SpadesHR : RuleSetHouseRules
	{
		#region Enums
		public enum ValueBidding
		{
			Normal,
			Jailhouse,
			Suicide,
			OneNil,
			Whiz,
			Mirrors,
			NoDuplicate,
		}

		public enum ValueBreakingSpades
		{
			Normal,
			Disabled,
		}

		public enum ValueFirstHand
		{
			Normal,
			LowestClubs,
		}

		/// <summary>
		/// Disabled is 0, Bags4 to Bags14 are 1 to 11, matching the 12 m_sandbagging entries.
		/// </summary>
		public enum ValueSandbagging
		{
			Disabled,
			Bags4,
			Bags5,
			Bags6,
			Bags7,
			Bags8,
			Bags9,
			Bags10,
			Bags11,
			Bags12,
			Bags13,
			Bags14,
		}
		public enum ValueStartingPlayer
		{
			Normal,
			Dealer,
			Clubs,
		}
		#endregion

		#region Value descriptors
		/// <summary>
		/// Team layouts, with a text and a description for each option.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_teams = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_0, Strings.DESC_HR_TEAMS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_1, Strings.DESC_HR_TEAMS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_2, Strings.DESC_HR_TEAMS_2),
		};
		/// <summary>
		/// One entry per ValueBreakingSpades member, in the same order.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_breakingSpades = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BREAKING_SPADES_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BREAKING_SPADES_1),
		};
		/// <summary>
		/// One entry per ValueStartingPlayer member: Normal, Dealer, Clubs.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_startingPlayer = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_STARTING_PLAYER_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_STARTING_PLAYER_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_STARTING_PLAYER_2),
		};
		/// <summary>
		/// Seven entries, one per ValueBidding member in declaration order.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_bidding = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BIDDING_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BIDDING_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BIDDING_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BIDDING_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BIDDING_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BIDDING_5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BIDDING_6),
		};
		static readonly RuleSetHouseRuleValue[] m_moon = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_MOON_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_MOON_1),
		};
		static readonly RuleSetHouseRuleValue[] m_blindBidding = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_BIDDING_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_BIDDING_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_BIDDING_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_BIDDING_3),
		};
		static readonly RuleSetHouseRuleValue[] m_blindNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_NIL_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_NIL_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_NIL_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_NIL_3),
		};
		static readonly RuleSetHouseRuleValue[] m_blindMoon = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_MOON_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_MOON_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_MOON_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_MOON_3),
		};
		static readonly RuleSetHouseRuleValue[] m_jackOfDiamonds = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_0, Strings.DESC_HR_JACK_OF_DIAMONDS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_1, Strings.DESC_HR_JACK_OF_DIAMONDS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_2, Strings.DESC_HR_JACK_OF_DIAMONDS_2),
		};
		static readonly RuleSetHouseRuleValue[] m_jackOfSpades = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_SPADES_0, Strings.DESC_HR_JACK_OF_SPADES_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_SPADES_1, Strings.DESC_HR_JACK_OF_SPADES_1),
		};
		/// <summary>
		/// Twelve entries, matching the members of ValueSandbagging.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_sandbagging = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_6),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_8),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_9),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_11),
		};
		/// <summary>
		/// Options for the value of bags.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueBags = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_6),
		};
		static readonly RuleSetHouseRuleValue[] m_valueContractedTricks = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_5),
		};
		static readonly RuleSetHouseRuleValue[] m_valueBlindContractedTricks = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_5),
		};
		static readonly RuleSetHouseRuleValue[] m_valueNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_5),
		};
		static readonly RuleSetHouseRuleValue[] m_valueBlindNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_5),
		};
		static readonly RuleSetHouseRuleValue[] m_valueDoubleNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_NIL_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_NIL_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_NIL_2),
		};
		static readonly RuleSetHouseRuleValue[] m_valueDoubleBlindNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_BLIND_NIL_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_BLIND_NIL_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_BLIND_NIL_2),
		};
		static readonly RuleSetHouseRuleValue[] m_valueFailedDoubleNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_4),
		};
		static readonly RuleSetHouseRuleValue[] m_valueFailedDoubleBlindNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_4),
		};
		/// <summary>
		/// Twenty-one options for the sandbagging value, not tied to an enum.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueSandbagging = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_6),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_8),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_9),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_11),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_12),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_14),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_15),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_16),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_17),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_18),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_19),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_20),
		};
		/// <summary>
		/// Fifty-one options for the negative score limit.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_negLimit = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_6),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_8),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_9),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_11),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_12),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_14),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_15),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_16),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_17),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_18),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_19),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_20),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_21),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_22),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_23),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_24),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_25),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_26),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_27),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_28),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_29),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_30),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_31),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_32),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_33),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_34),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_35),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_36),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_37),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_38),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_39),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_40),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_41),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_42),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_43),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_44),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_45),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_46),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_47),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_48),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_49),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_50),
		};
		/// <summary>
		/// Twenty-one choices of target score.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_target = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_6),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_8),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_9),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_11),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_12),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_14),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_15),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_16),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_17),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_18),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_19),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_20),
		};
		#endregion

		/// <summary>
		/// Only the Normal variant so far; the later Spades issue adds the rules and the other
		/// variants.
		/// </summary>
		public SpadesHR()
		{
			RulesCompleted();
			CreateVariantNormal();
			VariantsCompleted();
		}

		#region Variant distinguishing functions

		/// <summary>
		/// Builds the standard variant; null passes no overrides.
		/// </summary>
		void CreateVariantNormal()
		{
			VariantCreate(
				Strings.TEXT_HR_NORMAL,
				null);
		}
		#endregion
	}
}
