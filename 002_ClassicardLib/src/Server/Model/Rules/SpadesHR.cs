/*
 * Lists the Spades house rules and builds the rule set from them. The Property members are the
 * rule ids. Each rule gets a list of choices, most of them carrying an associated point value, and
 * its default is given as an index into that list, as are the values the variants set. Some rules
 * hang under a parent rule through the index its Add returns. After RulesCompleted the constructor
 * creates a Normal variant with no settings and nine that each set Teams, Bidding and
 * BlindBidding, and then closes them with VariantsCompleted.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using ClassicardLib.Properties;

namespace ClassicardLib.Server.Model.Rules
{
	public class SpadesHR : RuleSetHouseRules
	{
		#region Enums
		/// <summary>
		/// The rule ids; Spades reads each rule by its id.
		/// </summary>
		public enum Property
		{
			/// <summary>
			/// Id 0; the ids count down this list to Target, which is id 23.
			/// </summary>
			Teams,
			BreakingSpades,
			StartingPlayer,
			FirstHand,
			/// <summary>
			/// Id 4; its choices follow ValueBidding order.
			/// </summary>
			Bidding,
			Moon,
			/// <summary>
			/// Id 6, the parent of six rules: BlindNIL, BlindMoon, and the values of blind
			/// contracted tricks, blind nil, double blind nil and failed double blind nil.
			/// </summary>
			BlindBidding,
			BlindNIL,
			BlindMoon,
			JackOfDiamonds,
			JackOfSpades,
			/// <summary>
			/// Id 11, the parent of ValueSandbagging (21).
			/// </summary>
			Sandbagging,
			/// <summary>
			/// Ids 12 to 21 are point values, and each of their choices carries its points.
			/// </summary>
			ValueBags,
			ValueContractedTricks,
			ValueBlindContractedTricks,
			ValueNIL,
			ValueBlindNIL,
			ValueDoubleNIL,
			ValueDoubleBlindNIL,
			ValueFailedDoubleNIL,
			ValueFailedDoubleBlindNIL,
			ValueSandbagging,
			/// <summary>
			/// Id 22, with choices from 0 down to -500.
			/// </summary>
			NegLimit,
			/// <summary>
			/// Id 23; its choices are Hearts' target list.
			/// </summary>
			Target,
		}
		/// <summary>
		/// Jailhouse: the bids may not add up to 13, the last bidder is kept from it. Suicide: in
		/// each team one partner bids nil and the other at least four. OneNil: one nil a team.
		/// Whiz: nil or the number of spades held. Mirrors: the number of spades held (nil without
		/// any). NoDuplicate: no two players make the same bid.
		/// </summary>
		public enum ValueBidding
		{
			/// <summary>
			/// Values 0 to 6 are the indices of m_bidding's entries; CreateVariant passes them as
			/// the Bidding choice.
			/// </summary>
			Normal,
			Jailhouse,
			Suicide,
			OneNil,
			Whiz,
			Mirrors,
			NoDuplicate,
		}

		/// <summary>
		/// Normal (0), the default, and Disabled (1), in m_breakingSpades order.
		/// </summary>
		public enum ValueBreakingSpades
		{
			Normal,
			Disabled,
		}

		/// <summary>
		/// Index 0 and index 1 of m_firstHand; Normal is the default.
		/// </summary>
		public enum ValueFirstHand
		{
			Normal,
			LowestClubs,
		}

		/// <summary>
		/// Member i is index i of m_sandbagging. From Bags4 on, its value is i + 3: Bags10 is index
		/// 7, value 10. Disabled is index 0, value 0.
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
		/// <summary>
		/// Three members for the three entries of m_startingPlayer; Normal is the default.
		/// </summary>
		public enum ValueStartingPlayer
		{
			Normal,
			Dealer,
			Clubs,
		}
		#endregion

		/// <summary>
		/// The associated value of the "Win Game" double nil choices: making it wins the match.
		/// </summary>
		public const int WIN_GAME = int.MaxValue;

		#region Value descriptors
		/// <summary>
		/// The same three team choices as Hearts; CreateVariant sets index 2 for teams and index 0
		/// for none.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_teams = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_0, Strings.DESC_HR_TEAMS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_1, Strings.DESC_HR_TEAMS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_2, Strings.DESC_HR_TEAMS_2),
		};
		static readonly RuleSetHouseRuleValue[] m_breakingSpades = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BREAKING_SPADES_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BREAKING_SPADES_1),
		};
		/// <summary>
		/// Entries in ValueStartingPlayer order.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_startingPlayer = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_STARTING_PLAYER_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_STARTING_PLAYER_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_STARTING_PLAYER_2),
		};
		/// <summary>
		/// Seven entries, one for each ValueBidding member, in order.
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
		static readonly RuleSetHouseRuleValue[] m_firstHand = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NORMAL, Strings.TEXT_HR_SPADES_FIRSTHAND_NORMAL_DESC),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SPADES_FIRSTHAND_LOWESTCLUBS, Strings.TEXT_HR_SPADES_FIRSTHAND_LOWESTCLUBS_DESC),
		};
		/// <summary>
		/// Text only; the default is index 1.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_moon = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_MOON_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_MOON_1),
		};
		/// <summary>
		/// The blind choices carry how far behind a side must be to use them: Enabled 0, then 100
		/// and 200 points behind the leader.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_blindBidding = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_BIDDING_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_BIDDING_1, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_BIDDING_2, 100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_BIDDING_3, 200),
		};
		/// <summary>
		/// Index 1 carries 0 and is the default of BlindNIL, as it is of BlindMoon.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_blindNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_NIL_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_NIL_1, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_NIL_2, 100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_NIL_3, 200),
		};
		static readonly RuleSetHouseRuleValue[] m_blindMoon = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_MOON_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_MOON_1, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_MOON_2, 100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BLIND_MOON_3, 200),
		};
		/// <summary>
		/// Three described choices; the default is index 0.
		/// </summary>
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
		/// Index 0 carries 0, then indices 1 to 11 carry 4 to 14 bags.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_sandbagging = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_1, 4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_2, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_3, 6),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_4, 7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_5, 8),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_6, 9),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_7, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_8, 11),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_9, 12),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_10, 13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SANDBAGGING_11, 14),
		};
		/// <summary>
		/// Index i is worth i points a bag; the default, index 1, is 1.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueBags = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_1, 1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_2, 2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_3, 3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_4, 4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_5, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BAGS_6, 6),
		};
		/// <summary>
		/// Index i is 5 × (i + 1), from 5 to 30; the default, index 1, gives 10 a trick.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueContractedTricks = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_0, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_1, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_2, 15),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_3, 20),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_4, 25),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_CONTRACTED_TRICKS_5, 30),
		};
		/// <summary>
		/// Twice the plain list at each index, from 10 to 60; the default, index 1, gives 20.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueBlindContractedTricks = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_0, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_1, 20),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_2, 30),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_3, 40),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_4, 50),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_5, 60),
		};
		/// <summary>
		/// Index i is 50 × (i + 1); the default, index 1, is 100.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_0, 50),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_1, 100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_2, 150),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_3, 200),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_4, 250),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_NIL_5, 300),
		};
		/// <summary>
		/// Twice the nil list at each index; the default, index 1, is 200.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueBlindNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_0, 100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_1, 200),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_2, 300),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_3, 400),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_4, 500),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_BLIND_NIL_5, 600),
		};
		/// <summary>
		/// The last choice carries WIN_GAME instead of points; the default, index 0, is 200.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueDoubleNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_NIL_0, 200),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_NIL_1, 400),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_NIL_2, WIN_GAME),
		};
		/// <summary>
		/// Twice the double nil points, 400 or 800, or WIN_GAME; the default, index 0, is 400.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueDoubleBlindNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_BLIND_NIL_0, 400),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_BLIND_NIL_1, 800),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_DOUBLE_BLIND_NIL_2, WIN_GAME),
		};
		/// <summary>
		/// Index i is -100 × (i + 1); the default, index 1, is -200.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueFailedDoubleNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_0, -100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_1, -200),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_2, -300),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_3, -400),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_NIL_4, -500),
		};
		/// <summary>
		/// Twice the failed double nil list at each index; the default, index 1, is -400.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueFailedDoubleBlindNIL = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_0, -200),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_1, -400),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_2, -600),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_3, -800),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_4, -1000),
		};
		/// <summary>
		/// Index i is -10 × i, from 0 to -200; the default, index 10, is -100.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_valueSandbagging = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_1, -10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_2, -20),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_3, -30),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_4, -40),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_5, -50),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_6, -60),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_7, -70),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_8, -80),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_9, -90),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_10, -100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_11, -110),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_12, -120),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_13, -130),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_14, -140),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_15, -150),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_16, -160),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_17, -170),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_18, -180),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_19, -190),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_VALUE_SANDBAGGING_20, -200),
		};
		/// <summary>
		/// Index i is -10 × i, from 0 to -500; the default, index 0, is 0.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_negLimit = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_1, -10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_2, -20),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_3, -30),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_4, -40),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_5, -50),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_6, -60),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_7, -70),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_8, -80),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_9, -90),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_10, -100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_11, -110),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_12, -120),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_13, -130),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_14, -140),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_15, -150),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_16, -160),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_17, -170),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_18, -180),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_19, -190),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_20, -200),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_21, -210),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_22, -220),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_23, -230),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_24, -240),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_25, -250),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_26, -260),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_27, -270),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_28, -280),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_29, -290),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_30, -300),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_31, -310),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_32, -320),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_33, -330),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_34, -340),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_35, -350),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_36, -360),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_37, -370),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_38, -380),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_39, -390),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_40, -400),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_41, -410),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_42, -420),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_43, -430),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_44, -440),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_45, -450),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_46, -460),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_47, -470),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_48, -480),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_49, -490),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NEG_LIMIT_50, -500),
		};
		/// <summary>
		/// The same array object as HeartsHR.m_target, not a copy, so both rule sets offer the same
		/// targets.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_target = HeartsHR.m_target;
		#endregion

		/// <summary>
		/// The default of each rule is the usual game: spades broken before they are led, 10 a
		/// trick bid, 1 a bag and -100 for ten bags, nil 100, 500 points to win. The variants
		/// Normal, Normal Blind, Team Normal, Team Normal Blind, Jailhouse, Mirror, Team Mirror,
		/// Suicide (id 7), Whiz and Team Whiz follow in that order, then Custom.
		/// </summary>
		public SpadesHR()
		{
			// Default index 0; the team variants set 2.
			Add(new RuleSetHouseRule((int)Property.Teams, Strings.TEXT_HR_TEAMS, m_teams, 0));
			Add(new RuleSetHouseRule((int)Property.BreakingSpades, Strings.TEXT_HR_SPADES_BREAKINGSPADES, m_breakingSpades, (int)ValueBreakingSpades.Normal));
			Add(new RuleSetHouseRule((int)Property.StartingPlayer, Strings.TEXT_HR_SPADES_STARTINGPLAYER, m_startingPlayer, (int)ValueStartingPlayer.Normal));
			Add(new RuleSetHouseRule((int)Property.FirstHand, Strings.TEXT_HR_SPADES_FIRSTHAND, m_firstHand, (int)ValueFirstHand.Normal));
			Add(new RuleSetHouseRule((int)Property.Bidding, Strings.TEXT_HR_SPADES_BIDDING, m_bidding, (int)ValueBidding.Normal));
			Add(new RuleSetHouseRule((int)Property.Moon, Strings.TEXT_HR_SPADES_MOON, m_moon, 1));
			// Blind nil, the blind moon and the value of blind tricks only matter with blind bids.
			int blind = Add(new RuleSetHouseRule((int)Property.BlindBidding, Strings.TEXT_HR_SPADES_BLINDBIDDING, m_blindBidding, 0));
			Add(blind, new RuleSetHouseRule((int)Property.BlindNIL, Strings.TEXT_HR_SPADES_BLINDNIL, m_blindNIL, 1));
			Add(blind, new RuleSetHouseRule((int)Property.BlindMoon, Strings.TEXT_HR_SPADES_BLINDMOON, m_blindMoon, 1));
			Add(new RuleSetHouseRule((int)Property.JackOfDiamonds, Strings.TEXT_HR_JACKOFDIAMONDS, m_jackOfDiamonds, 0));
			Add(new RuleSetHouseRule((int)Property.JackOfSpades, Strings.TEXT_HR_SPADES_JACKOFSPADES, m_jackOfSpades, 0));
			// Bags10 is index 7 of m_sandbagging, which is 10 bags. The index Add returns becomes
			// the parent of ValueSandbagging.
			int sandbagging = Add(new RuleSetHouseRule((int)Property.Sandbagging, Strings.TEXT_HR_SPADES_SANDBAGGING, m_sandbagging, (int)ValueSandbagging.Bags10));
			Add(new RuleSetHouseRule((int)Property.ValueBags, Strings.TEXT_HR_SPADES_VALUEBAGS, m_valueBags, 1));
			Add(new RuleSetHouseRule((int)Property.ValueContractedTricks, Strings.TEXT_HR_SPADES_VALUECONTRACTEDTRICKS, m_valueContractedTricks, 1));
			Add(blind, new RuleSetHouseRule((int)Property.ValueBlindContractedTricks, Strings.TEXT_HR_SPADES_VALUEBLINDCONTRACTEDTRICKS, m_valueBlindContractedTricks, 1));
			Add(new RuleSetHouseRule((int)Property.ValueNIL, Strings.TEXT_HR_SPADES_VALUENIL, m_valueNIL, 1));
			Add(blind, new RuleSetHouseRule((int)Property.ValueBlindNIL, Strings.TEXT_HR_SPADES_VALUEBLINDNIL, m_valueBlindNIL, 1));
			// Index 0 is 200 points; its blind counterpart below defaults to index 0 as well,
			// which is 400.
			Add(new RuleSetHouseRule((int)Property.ValueDoubleNIL, Strings.TEXT_HR_SPADES_VALUEDOUBLENIL, m_valueDoubleNIL, 0));
			Add(blind, new RuleSetHouseRule((int)Property.ValueDoubleBlindNIL, Strings.TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL, m_valueDoubleBlindNIL, 0));
			Add(new RuleSetHouseRule((int)Property.ValueFailedDoubleNIL, Strings.TEXT_HR_SPADES_VALUEFAILEDDOUBLENIL, m_valueFailedDoubleNIL, 1));
			Add(blind, new RuleSetHouseRule((int)Property.ValueFailedDoubleBlindNIL, Strings.TEXT_HR_SPADES_VALUEFAILEDDOUBLEBLINDNIL, m_valueFailedDoubleBlindNIL, 1));
			// Choice 10 is -100 points.
			Add(sandbagging, new RuleSetHouseRule((int)Property.ValueSandbagging, Strings.TEXT_HR_SPADES_VALUESANDBAGGING, m_valueSandbagging, 10));
			Add(new RuleSetHouseRule((int)Property.NegLimit, Strings.TEXT_HR_NEG_LIMIT, m_negLimit, 0));
			// Choice 9 is 500 points.
			Add(new RuleSetHouseRule((int)Property.Target, Strings.TEXT_HR_TARGET, m_target, 9));
			// Every rule is in before the variants, which name rules by id.
			RulesCompleted();

			// Normal comes first, so it is the default variant; AIBrainSpadesNormal knows Suicide
			// by its id 7.
			CreateVariantNormal();
			// The arguments are the name, teams, the bidding style and blind bids; this one is
			// Normal bidding with blind bids on.
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_NORMAL_BLIND, false, ValueBidding.Normal, true);
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_TEAM_NORMAL, true, ValueBidding.Normal, false);
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_TEAM_NORMAL_BLIND, true, ValueBidding.Normal, true);
			// Jailhouse is created only in its team form.
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_JAILHOUSE, true, ValueBidding.Jailhouse, false);
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_MIRROR, false, ValueBidding.Mirrors, false);
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_TEAM_MIRROR, true, ValueBidding.Mirrors, false);
			// Suicide is created only in its team form, since its bidding pairs the partners of a
			// team.
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_SUICIDE, true, ValueBidding.Suicide, false);
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_WHIZ, false, ValueBidding.Whiz, false);
			CreateVariant(Strings.TEXT_HR_SPADES_VARIANT_TEAM_WHIZ, true, ValueBidding.Whiz, false);
			VariantsCompleted();
		}

		#region Variant distinguishing functions

		void CreateVariantNormal()
		{
			VariantCreate(
				Strings.TEXT_HR_NORMAL,
				null);
		}

		/// <summary>
		/// A variant with partners (or everyone alone), a bidding style and blind bids on or off.
		/// </summary>
		void CreateVariant(string strName, bool bTeams, ValueBidding bidding, bool bBlind)
		{
			// Teams takes choice 2 or 0, and BlindBidding takes choice 1 or 0. Bidding takes the
			// ValueBidding value as its choice index.
			VariantCreate(
				strName,
				new Dictionary<int, int>
				{
					{ (int)Property.Teams, bTeams ? 2 : 0 },
					{ (int)Property.Bidding, (int)bidding },
					{ (int)Property.BlindBidding, bBlind ? 1 : 0 },
				});
		}
		#endregion
	}
}
