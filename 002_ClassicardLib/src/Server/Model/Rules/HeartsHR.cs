using Microsoft.Xna.Framework;
using ClassicardLib.Properties;

namespace ClassicardLib.Server.Model.Rules
{
	/// <summary>
	/// Hearts house rules; descriptor arrays give the option text.
	/// </summary>
	public class HeartsHR : RuleSetHouseRules
	{
		#region Enums
        public enum ValueBoosterNine
        {
            Disabled,
            Enabled,
        }
		public enum ValueBreakingHearts
		{
			Normal,
			Penalty,
			Disabled,
		}
		public enum ValueFirstRound
		{
			Safe,
			Normal,
		}
		public enum ValueHeartCardValue
		{
			Normal,
			FaceValue,
			Grouped,
            High,
		}
        public enum ValueJokers
        {
            None,
            /// <summary>
            /// Four has the value 4, so the number is the joker count.
            /// </summary>
            Four = 4,
        }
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
		public enum ValueStartingPlayer
		{
			TwoOfClubs,
			LeftOfDealer,
		}
		#endregion

		#region Value descriptors
		static readonly RuleSetHouseRuleValue[] m_teams = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_0, Strings.DESC_HR_TEAMS_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_1, Strings.DESC_HR_TEAMS_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_TEAMS_2, Strings.DESC_HR_TEAMS_2),
		};
		/// <summary>
		/// One entry per ValueStartingPlayer member.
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
		/// Nine entries, one per ValuePassing member from Normal to Disabled.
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
		static readonly RuleSetHouseRuleValue[] m_shootingTheSun = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_SUN_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SHOOTING_THE_SUN_1),
		};
		/// <summary>
		/// Four entries, matching ValueHeartCardValue.
		/// </summary>
		static readonly RuleSetHouseRuleValue[] m_heartCardValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEART_CARD_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEART_CARD_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEART_CARD_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_HEART_CARD_VALUE_3),
		};
		static readonly RuleSetHouseRuleValue[] m_queenOfHeartsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_HEARTS_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_HEARTS_VALUE_1),
		};
		static readonly RuleSetHouseRuleValue[] m_aceOfSpadesValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_ACE_OF_SPADES_VALUE_5),
		};
		static readonly RuleSetHouseRuleValue[] m_kingOfSpadesValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_KING_OF_SPADES_VALUE_5),
		};
		static readonly RuleSetHouseRuleValue[] m_queenOfSpadesValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_SPADES_VALUE_5),
		};
		static readonly RuleSetHouseRuleValue[] m_queenOfDiamondsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_5),
		};
		static readonly RuleSetHouseRuleValue[] m_jackOfDiamondsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_JACK_OF_DIAMONDS_VALUE_5),
		};
		static readonly RuleSetHouseRuleValue[] m_queenOfClubsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_QUEEN_OF_CLUBS_VALUE_5),
		};
		static readonly RuleSetHouseRuleValue[] m_sevenOfClubsValue = new[]
		{
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_0),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_1),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_2),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_3),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_4),
			new RuleSetHouseRuleValue(Strings.TEXT_HR_SEVEN_OF_CLUBS_VALUE_5),
		};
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

		#region Variant distinguishing functions

		/// <summary>
		/// Builds the standard variant with no overrides.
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
