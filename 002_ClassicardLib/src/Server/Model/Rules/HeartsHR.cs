/*
 * Lists the Hearts house rules with their choices and builds the rule set from them. Each Property
 * member is the id of a rule. The Value enums name choices, and the constructor and the variants
 * pass their values where a choice index is expected. The constructor adds every rule with its
 * default, hangs some rules under a parent rule, and completes the rules. It then creates the
 * named variants, each one a dictionary that maps a rule id to a choice index.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ClassicardLib.Properties;

namespace ClassicardLib.Server.Model.Rules
{
	public class HeartsHR : RuleSetHouseRules
	{
		#region Enums
		/// <summary>
		/// The rule ids; Hearts reads each rule by its id.
		/// </summary>
		public enum Property
		{
			/// <summary>
			/// Id 0; the ids run down this list to Target, which is id 19.
			/// </summary>
			Teams,
			StartingPlayer,
			FirstRound,
			BreakingHearts,
			/// <summary>
			/// Id 4, with the nine choices of ValuePassing.
			/// </summary>
			Passing,
			/// <summary>
			/// Id 5, the parent of ShootingTheMoonRequirements (6) and ShootingTheSun (7) in the
			/// constructor.
			/// </summary>
			ShootingTheMoon,
			ShootingTheMoonRequirements,
			ShootingTheSun,
			/// <summary>
			/// Id 8, the parent of QueenOfHeartsValue (9).
			/// </summary>
			HeartCardValue,
			QueenOfHeartsValue,
			/// <summary>
			/// Ids 10 to 16 are one rule for each scoring card, using the seven card point lists
			/// below.
			/// </summary>
			AceOfSpadesValue,
			KingOfSpadesValue,
			QueenOfSpadesValue,
			QueenOfDiamondsValue,
			JackOfDiamondsValue,
			QueenOfClubsValue,
			SevenOfClubsValue,
			BoosterNine,
			/// <summary>
			/// Id 18, with the choices of m_jokers.
			/// </summary>
			Jokers,
			/// <summary>
			/// Id 19, the last; its choices are the m_target list, which Spades shares.
			/// </summary>
			Target,
		}
        /// <summary>
        /// Disabled (0) and Enabled (1) are both the index and the content id of their choices in
        /// m_boosterNine.
        /// </summary>
        public enum ValueBoosterNine
        {
            Disabled,
            Enabled,
        }
		/// <summary>
		/// Index values into m_breakingHeartsVariants; Black Marie uses Disabled (2).
		/// </summary>
		public enum ValueBreakingHearts
		{
			Normal,
			Penalty,
			Disabled,
		}
		/// <summary>
		/// Safe (0) is the default; Black Marie sets Normal (1).
		/// </summary>
		public enum ValueFirstRound
		{
			Safe,
			Normal,
		}
		/// <summary>
		/// FaceValue (1) is the choice the spot hearts variants set.
		/// </summary>
		public enum ValueHeartCardValue
		{
			Normal,
			FaceValue,
			Grouped,
            High,
		}
        /// <summary>
        /// Four is 4, not 1, so it is not the index of its choice, which comes second in m_jokers;
        /// that choice carries it as its content id. None is 0, both the index and the content id
        /// of the first choice.
        /// </summary>
        public enum ValueJokers
        {
            None,
            Four = 4,
        }
		/// <summary>
		/// Nine members in the order of m_passVariants; Normal (0) is the default and Black Marie
		/// sets Right (6).
		/// </summary>
		public enum ValuePassing
		{
			Normal,
			Always,
			Scatter,
			Combined,
			Mix,
			Left,
			Right,
			Across,
			Disabled,
		}
		public enum ValueQueenOfHeartsValue
		{
			Normal,
			Points13,
		}
		/// <summary>
		/// Add (1) is the default; Black Marie sets Disabled (0).
		/// </summary>
		public enum ValueShootingTheMoon
		{
			Disabled,
			Add,
			Deduct,
			Secure,
		}
		public enum ValueShootingTheMoonRequirements
		{
			Normal,
			Penalty,
			Score,
		}
		public enum ValueShootingTheSun
		{
			Disabled,
			Enabled,
		}
		/// <summary>
		/// TwoOfClubs (0) is the default; LeftOfDealer (1) is Black Marie's.
		/// </summary>
		public enum ValueStartingPlayer
		{
			TwoOfClubs,
			LeftOfDealer,
		}
		#endregion

		#region Value descriptors
		/// <summary>
		/// 0 plays alone; 1 (free teams) and 2 (partners) play North/South against East/West,
		/// each team scoring its players' points together. Hearts has no choosing of partners
		/// yet, so free teams play as partners sitting across.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_teams = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_0, Strings.DESC_HR_TEAMS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_1, Strings.DESC_HR_TEAMS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_2, Strings.DESC_HR_TEAMS_2),
		};
		/// <summary>
		/// Two text-only choices in ValueStartingPlayer order, so an enum value is the index of its
		/// choice.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_startingPlayerVariants = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_STARTING_PLAYER_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_STARTING_PLAYER_1),
		};
		static readonly RuleSetHouseRuleValue[] m_firstRoundVariants = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_FIRST_ROUND_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_FIRST_ROUND_1),
		};
		static readonly RuleSetHouseRuleValue[] m_breakingHeartsVariants = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BREAKING_HEARTS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BREAKING_HEARTS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_BREAKING_HEARTS_2),
		};
		/// <summary>
		/// Nine entries, one for each ValuePassing member, in the same order.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_passVariants = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_6),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_PASS_8),
		};
		/// <summary>
		/// Four entries in ValueShootingTheMoon order.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_shootingTheMoonVariants = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_MOON_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_MOON_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_MOON_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_MOON_3),
		};
		static readonly RuleSetHouseRuleValue[] m_shootingTheMoonRequirements = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_2),
		};
		/// <summary>
		/// Two entries in ValueShootingTheSun order; Disabled (0) is the default.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_shootingTheSun = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_SUN_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_SUN_1),
		};
		/// <summary>
		/// Four entries in ValueHeartCardValue order.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_heartCardValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEART_CARD_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEART_CARD_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEART_CARD_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEART_CARD_VALUE_3),
		};
		/// <summary>
		/// Two entries in ValueQueenOfHeartsValue order.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_queenOfHeartsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_HEARTS_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_HEARTS_VALUE_1),
		};
		/// <summary>
		/// The card point lists give the points as associated values: 0, 5, 7, 10, 13 or 20, and
		/// for the jack of diamonds 0 or a bonus of -5, -7, -10, -13 or -20.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_aceOfSpadesValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_1, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_2, 7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_3, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_4, 13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_5, 20),
		};
		/// <summary>
		/// Index i of this list and of the other positive point lists gives the same points: 0, 5,
		/// 7, 10, 13 or 20. Black Marie's index 3 is 10 here.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_kingOfSpadesValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_1, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_2, 7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_3, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_4, 13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_5, 20),
		};
		static readonly RuleSetHouseRuleValue[] m_queenOfSpadesValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_1, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_2, 7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_3, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_4, 13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_5, 20),
		};
		static readonly RuleSetHouseRuleValue[] m_queenOfDiamondsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_1, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_2, 7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_3, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_4, 13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_5, 20),
		};
		/// <summary>
		/// The same six steps as the other point lists, negated: index 3 gives -10.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_jackOfDiamondsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_1, -5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_2, -7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_3, -10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_4, -13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_5, -20),
		};
		static readonly RuleSetHouseRuleValue[] m_queenOfClubsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_1, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_2, 7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_3, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_4, 13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_5, 20),
		};
		static readonly RuleSetHouseRuleValue[] m_sevenOfClubsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_0, 0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_1, 5),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_2, 7),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_3, 10),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_4, 13),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_5, 20),
		};
		/// <summary>
		/// The content id of each choice is its ValueBoosterNine value, which is also its index.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_boosterNine = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_DISABLED, Strings.TEXT_HR_HEARTS_BOOSTERNINE_DISABLED_DESC, (int)ValueBoosterNine.Disabled),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ENABLED, Strings.TEXT_HR_HEARTS_BOOSTERNINE_ENABLED_DESC, (int)ValueBoosterNine.Enabled),
		};
		/// <summary>
		/// The content ids are the ValueJokers members, so a choice's id is its joker count.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_jokers = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_NONE, Strings.TEXT_HR_HEARTS_JOKERS_NONE_DESC, (int)ValueJokers.None),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEARTS_JOKERS_FOUR, Strings.TEXT_HR_HEARTS_JOKERS_FOUR_DESC, (int)ValueJokers.Four),
		};
		/// <summary>
		/// The score that ends the match, 50 to 1050 points in steps of 50, as associated values;
		/// Spades offers the same targets.
		/// </summary>
		internal static readonly RuleSetHouseRuleValue[] m_target = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_0, 50),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_1, 100),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_2, 150),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_3, 200),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_4, 250),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_5, 300),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_6, 350),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_7, 400),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_8, 450),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_9, 500),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_10, 550),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_11, 600),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_12, 650),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_13, 700),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_14, 750),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_15, 800),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_16, 850),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_17, 900),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_18, 950),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_19, 1000),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TARGET_20, 1050),
		};
		#endregion

		/// <summary>
		/// The default of each rule is the usual American game: the two of clubs leads, a safe
		/// first trick, hearts broken before they are led, passing left, right, across and hold,
		/// shooting the moon adds 26 to the others, the queen of spades 13, 100 points to end.
		/// </summary>
		public HeartsHR()
		{
			// Default index 0; the team variants set index 2.
			Add(new RuleSetHouseRule((int)Property.Teams, Strings.TEXT_HR_TEAMS, m_teams, 0));
			Add(new RuleSetHouseRule((int)Property.StartingPlayer, Strings.TEXT_HR_HEARTS_STARTINGPLAYER, m_startingPlayerVariants, (int)ValueStartingPlayer.TwoOfClubs));
			Add(new RuleSetHouseRule((int)Property.FirstRound, Strings.TEXT_HR_HEARTS_FIRSTROUND, m_firstRoundVariants, (int)ValueFirstRound.Safe));
			Add(new RuleSetHouseRule((int)Property.BreakingHearts, Strings.TEXT_HR_HEARTS_BREAKINGHEARTS, m_breakingHeartsVariants, (int)ValueBreakingHearts.Normal));
			Add(new RuleSetHouseRule((int)Property.Passing, Strings.TEXT_HR_HEARTS_PASSING, m_passVariants, (int)ValuePassing.Normal));
			// The moon's requirements and the sun only matter while shooting the moon is on.
			int moon = Add(new RuleSetHouseRule((int)Property.ShootingTheMoon, Strings.TEXT_HR_HEARTS_SHOOTINGTHEMOON, m_shootingTheMoonVariants, (int)ValueShootingTheMoon.Add));
			// Passing the index that the moon rule's Add returned puts this rule under that rule.
			Add(moon, new RuleSetHouseRule((int)Property.ShootingTheMoonRequirements, Strings.TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS, m_shootingTheMoonRequirements, (int)ValueShootingTheMoonRequirements.Normal));
			Add(moon, new RuleSetHouseRule((int)Property.ShootingTheSun, Strings.TEXT_HR_HEARTS_SHOOTINGTHESUN, m_shootingTheSun, (int)ValueShootingTheSun.Disabled));
			int heartCards = Add(new RuleSetHouseRule((int)Property.HeartCardValue, Strings.TEXT_HR_HEARTS_HEARTCARDS, m_heartCardValue, (int)ValueHeartCardValue.Normal));
			// Hangs under the heart card rule through the index its Add returned.
			Add(heartCards, new RuleSetHouseRule((int)Property.QueenOfHeartsValue, Strings.TEXT_HR_HEARTS_QUEENOFHEARTS, m_queenOfHeartsValue, (int)ValueQueenOfHeartsValue.Normal));
			// By default only the queen of spades, at index 4, carries points among the seven card
			// rules; every other one takes index 0, which is worth 0.
			Add(new RuleSetHouseRule((int)Property.AceOfSpadesValue, Strings.TEXT_HR_HEARTS_ACEOFSPADES, m_aceOfSpadesValue, 0));
			Add(new RuleSetHouseRule((int)Property.KingOfSpadesValue, Strings.TEXT_HR_HEARTS_KINGOFSPADES, m_kingOfSpadesValue, 0));
			// Choice 4 is 13 points.
			Add(new RuleSetHouseRule((int)Property.QueenOfSpadesValue, Strings.TEXT_HR_HEARTS_QUEENOFSPADES, m_queenOfSpadesValue, 4));
			Add(new RuleSetHouseRule((int)Property.QueenOfDiamondsValue, Strings.TEXT_HR_HEARTS_QUEENOFDIAMONDS, m_queenOfDiamondsValue, 0));
			Add(new RuleSetHouseRule((int)Property.JackOfDiamondsValue, Strings.TEXT_HR_JACKOFDIAMONDS, m_jackOfDiamondsValue, 0));
			Add(new RuleSetHouseRule((int)Property.QueenOfClubsValue, Strings.TEXT_HR_HEARTS_QUEENOFCLUBS, m_queenOfClubsValue, 0));
			Add(new RuleSetHouseRule((int)Property.SevenOfClubsValue, Strings.TEXT_HR_HEARTS_SEVENOFCLUBS, m_sevenOfClubsValue, 0));
			// Disabled is index 0 and content id 0.
			Add(new RuleSetHouseRule((int)Property.BoosterNine, Strings.TEXT_HR_HEARTS_BOOSTERNINE, m_boosterNine, (int)ValueBoosterNine.Disabled));
			Add(new RuleSetHouseRule((int)Property.Jokers, Strings.TEXT_HR_JOKERS, m_jokers, (int)ValueJokers.None));
			// Choice 1 is 100 points.
			Add(new RuleSetHouseRule((int)Property.Target, Strings.TEXT_HR_TARGET, m_target, 1));
			// Closes the list of rules; the variants below set rules by Property id and come after
			// it.
			RulesCompleted();

			// Normal comes first, so it is the default variant.
			CreateVariantNormal();
			// Sets only Teams, to index 2 of m_teams.
			CreateVariantTeamNormal();
			// The single and the team form of each variant differ only in Teams, set to 0 or 2.
			CreateVariantSpotHearts(Strings.TEXT_HR_HEARTS_VARIANT_SPOT_HEARTS, false);
			CreateVariantSpotHearts(Strings.TEXT_HR_HEARTS_VARIANT_TEAM_SPOT_HEARTS, true);
			CreateVariantBlackMarie(Strings.TEXT_HR_HEARTS_VARIANT_BLACK_MARIE, false);
			CreateVariantBlackMarie(Strings.TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_TEAM, true);
			// Same card points as Black Marie, without its other rules.
			CreateVariantBlackMarieUS(Strings.TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_US, false);
			CreateVariantBlackMarieUS(Strings.TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_US_TEAM, true);
			VariantsCompleted();
		}

		#region Variant distinguishing functions

		void CreateVariantNormal()
		{
			VariantCreate(
				Strings.TEXT_HR_NORMAL,
				null);
		}

		void CreateVariantTeamNormal()
		{
			VariantCreate(
				Strings.TEXT_HR_HEARTS_VARIANT_TEAM_NORMAL,
				new Dictionary<int, int> { { (int)Property.Teams, 2 } });
		}

		/// <summary>
		/// Spot hearts: each heart counts its face value (the ace 14).
		/// </summary>
		void CreateVariantSpotHearts(string strName, bool bTeams)
		{
			VariantCreate(
				strName,
				new Dictionary<int, int>
				{
					{ (int)Property.Teams, bTeams ? 2 : 0 },
					{ (int)Property.HeartCardValue, (int)ValueHeartCardValue.FaceValue },
				});
		}

		/// <summary>
		/// Black Marie, the British game: the ace of spades 7 and the king 10 beside the queen's
		/// 13, cards passed to the right, the player left of the dealer leads, hearts may be led
		/// at any time and no one shoots the moon.
		/// </summary>
		void CreateVariantBlackMarie(string strName, bool bTeams)
		{
			// AceOfSpadesValue 2 and KingOfSpadesValue 3 are list indices: m_aceOfSpadesValue[2]
			// is 7 and m_kingOfSpadesValue[3] is 10.
			VariantCreate(
				strName,
				new Dictionary<int, int>
				{
					{ (int)Property.Teams, bTeams ? 2 : 0 },
					{ (int)Property.StartingPlayer, (int)ValueStartingPlayer.LeftOfDealer },
					{ (int)Property.FirstRound, (int)ValueFirstRound.Normal },
					{ (int)Property.BreakingHearts, (int)ValueBreakingHearts.Disabled },
					{ (int)Property.Passing, (int)ValuePassing.Right },
					{ (int)Property.ShootingTheMoon, (int)ValueShootingTheMoon.Disabled },
					{ (int)Property.AceOfSpadesValue, 2 },
					{ (int)Property.KingOfSpadesValue, 3 },
				});
		}

		/// <summary>
		/// Black Marie's card points (ace of spades 7, king 10) played the American way.
		/// </summary>
		void CreateVariantBlackMarieUS(string strName, bool bTeams)
		{
			// Names only Teams and the two spade point rules, with the same indices as Black
			// Marie.
			VariantCreate(
				strName,
				new Dictionary<int, int>
				{
					{ (int)Property.Teams, bTeams ? 2 : 0 },
					{ (int)Property.AceOfSpadesValue, 2 },
					{ (int)Property.KingOfSpadesValue, 3 },
				});
		}
		#endregion
	}
}
