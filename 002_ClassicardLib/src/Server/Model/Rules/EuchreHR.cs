/*
 * Defines the house rules that a Euchre table can choose from. These are the Property ids, one
 * enum of choices per property, and for each property a table pairing every choice with its
 * display string. The target table also carries each choice's points. The constructor registers
 * each rule with its default choice and calls RulesCompleted. It then defines the North American
 * and British variants as maps from property id to choice, and finishes with VariantsCompleted.
 * Euchre.Init reads the chosen values back by property id and casts them to these enums. It reads
 * Jokers as a plain count and Target through its associated points.
 */
using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
namespace ClassicardLib.Server.Model.Rules
{
    public partial class EuchreHR : RuleSetHouseRules
    {
        /// <summary>
        /// The ids are passed as int, both to RuleSetHouseRule and to the rules' RuleGet.
        /// </summary>
        public enum Property
        {
            Jokers,
            MakingTrumpTeam,
            MakingTrumpBegin,
            MakingTrumpRound2,
            MakingTrumpEnd,
            GoingAlone,
            Nullo,
            ExtraCards,
            MakerScoring,
            DefenderScoring,
            Target,
        }
        public enum ValueMakingTrumpTeam
        {
            Normal,
            /// <summary>
            /// Adds the Chuck bid to the first bidding round, so a player can order the turned-up
            /// card down.
            /// </summary>
            OrderItDown,
        }
        /// <summary>
        /// Sets what the turned-up kitty card does. With None, it only sets up the first bidding
        /// round. With Benny, a joker lets the dealer name trump. With Bower, a jack makes its suit
        /// trump, and with ClubEuchre a club does; in both cases the dealer's side becomes the
        /// makers.
        /// </summary>
        public enum ValueMakingTrumpBegin
        {
            None,
            Benny,
            Bower,
            ClubEuchre,
        }
        /// <summary>
        /// Controls the second bidding round. Any allows every suit, Remaining leaves out the
        /// turned-down suit, and NoSuit leaves it out and also adds a no-trump bid.
        /// </summary>
        public enum ValueMakingTrumpRound2
        {
            Any,
            Remaining,
            NoSuit,
        }
        /// <summary>
        /// Decides what happens when both rounds pass. NextDealer deals again with the next dealer.
        /// StickTheDealer does not let the dealer pass. NoTrump plays the hand without trump. Chuck
        /// deals again with the same dealer.
        /// </summary>
        public enum ValueMakingTrumpEnd
        {
            NextDealer,
            StickTheDealer,
            NoTrump,
            Chuck,
        }
        /// <summary>
        /// Simple offers GoAlone during the first round. Afterwards it asks only the maker, and
        /// only when trump was made without that chance. AfterTrump asks every player once trump is
        /// made.
        /// </summary>
        public enum ValueGoingAlone
        {
            Simple,
            AfterTrump,
        }
        /// <summary>
        /// Eights adds the eights to the nine-to-ace deck, and SevenAndEights adds the sevens as
        /// well. For example, over four suits the deck holds 24, 28 or 32 cards before any joker.
        /// </summary>
        public enum ValueExtraCards
        {
            None,
            Eights,
            SevenAndEights,
        }
        /// <summary>
        /// Euchre passes the chosen value straight to PopulateDeck as the joker count, so None and
        /// One give 0 and 1 jokers. Their order here therefore matters.
        /// </summary>
        public enum ValueJokers
        {
            None,
            One,
        }
        public enum ValueMakerScoring
        {
            Normal,
            /// <summary>
            /// Gives a march (all five tricks) one more point: 3 instead of 2, or 5 instead of 4
            /// when alone.
            /// </summary>
            Reward,
        }
        public enum ValueDefenderScoring
        {
            Normal,
            /// <summary>
            /// Gives the defenders 4 instead of 2 when the makers take no trick. A lone defender
            /// scores 4 either way.
            /// </summary>
            SuperEuchre,
        }
        /// <summary>
        /// The target choices carry their points (9 to 21) as associated values.
        /// Members run in steps of one point, so POINTS_9 is 0 and POINTS_21 is 12. Euchre reads
        /// the target through RuleGetAssociatedValue rather than from the enum index.
        /// </summary>
        public enum ValueTarget
        {
            POINTS_9,
            POINTS_10,
            POINTS_11,
            POINTS_12,
            POINTS_13,
            POINTS_14,
            POINTS_15,
            POINTS_16,
            POINTS_17,
            POINTS_18,
            POINTS_19,
            POINTS_20,
            POINTS_21
        }
        /// <summary>
        /// Each choice table pairs an enum value with its display string. The value cast to int is
        /// what RuleGet later returns.
        /// </summary>
        private static readonly RuleSetHouseRuleValue[] m_jokers = new[]
        {
            new RuleSetHouseRuleValue(ValueJokers.None, Strings.TEXT_HR_NONE),
            new RuleSetHouseRuleValue(ValueJokers.One, Strings.TEXT_HR_ONE)
        };
        private static readonly RuleSetHouseRuleValue[] m_makingTrumpTeamVariants = new[]
        {
            new RuleSetHouseRuleValue(ValueMakingTrumpTeam.Normal, Strings.TEXT_HR_NORMAL),
            new RuleSetHouseRuleValue(ValueMakingTrumpTeam.OrderItDown, Strings.TEXT_HR_ORDER_IT_DOWN)
        };
        /// <summary>
        /// These choices feed the MakingTrumpBegin property.
        /// </summary>
        private static readonly RuleSetHouseRuleValue[] m_makingTrumpDealerVariants = new[]
        {
            new RuleSetHouseRuleValue(ValueMakingTrumpBegin.None, Strings.TEXT_HR_NONE),
            new RuleSetHouseRuleValue(ValueMakingTrumpBegin.Benny, Strings.TEXT_HR_EUCHRE_TOP_KITTY_CARD_BENNY),
            new RuleSetHouseRuleValue(ValueMakingTrumpBegin.Bower, Strings.TEXT_HR_EUCHRE_TOP_KITTY_CARD_BOWER),
            new RuleSetHouseRuleValue(ValueMakingTrumpBegin.ClubEuchre, Strings.TEXT_HR_EUCHRE_TOP_KITTY_CARD_CLUB_EUCHRE)
        };
        private static readonly RuleSetHouseRuleValue[] m_makingTrumpRound2Variants = new[]
        {
            new RuleSetHouseRuleValue(ValueMakingTrumpRound2.Any, Strings.TEXT_HR_EUCHRE_SECOND_ROUND_ANY),
            new RuleSetHouseRuleValue(ValueMakingTrumpRound2.Remaining, Strings.TEXT_HR_EUCHRE_SECOND_ROUND_REMAINING),
            new RuleSetHouseRuleValue(ValueMakingTrumpRound2.NoSuit, Strings.TEXT_HR_EUCHRE_SECOND_ROUND_NOSUIT)
        };
        /// <summary>
        /// These choices feed the MakingTrumpEnd property.
        /// </summary>
        private static readonly RuleSetHouseRuleValue[] m_makingTrumpNoBidsVariants = new[]
        {
            new RuleSetHouseRuleValue(ValueMakingTrumpEnd.NextDealer, Strings.TEXT_HR_EUCHRE_ALL_PASSED_NEXTDEALER),
            new RuleSetHouseRuleValue(ValueMakingTrumpEnd.StickTheDealer, Strings.TEXT_HR_EUCHRE_ALL_PASSED_STICKTHEDEALER),
            new RuleSetHouseRuleValue(ValueMakingTrumpEnd.NoTrump, Strings.TEXT_HR_EUCHRE_ALL_PASSED_NOTRUMP),
            new RuleSetHouseRuleValue(ValueMakingTrumpEnd.Chuck, Strings.TEXT_HR_EUCHRE_ALL_PASSED_CHUCK)
        };
        private static readonly RuleSetHouseRuleValue[] m_goingAloneVariants = new[]
        {
            new RuleSetHouseRuleValue(ValueGoingAlone.Simple, Strings.TEXT_HR_EUCHRE_GOING_ALONE_SIMPLE),
            new RuleSetHouseRuleValue(ValueGoingAlone.AfterTrump, Strings.TEXT_HR_EUCHRE_GOING_ALONE_AFTERTRUMP)
        };
        private static readonly RuleSetHouseRuleValue[] m_extraCardsVariants = new[]
        {
            new RuleSetHouseRuleValue(ValueExtraCards.None, Strings.TEXT_HR_NONE),
            new RuleSetHouseRuleValue(ValueExtraCards.Eights, Strings.TEXT_HR_EUCHRE_EXTRA_CARDS_EIGHTS),
            new RuleSetHouseRuleValue(ValueExtraCards.SevenAndEights, Strings.TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENANDEIGHT)
        };
        private static readonly RuleSetHouseRuleValue[] m_makerScoringVariants = new[]
        {
            new RuleSetHouseRuleValue(ValueMakerScoring.Normal, Strings.TEXT_HR_EUCHRE_MAKER_SCORING_NORMAL),
            new RuleSetHouseRuleValue(ValueMakerScoring.Reward, Strings.TEXT_HR_EUCHRE_MAKER_SCORING_REWARD)
        };
        private static readonly RuleSetHouseRuleValue[] m_defenderScoringVariants = new[]
        {
            new RuleSetHouseRuleValue(ValueDefenderScoring.Normal, Strings.TEXT_HR_EUCHRE_DEFENDER_SCORING_NORMAL),
            new RuleSetHouseRuleValue(ValueDefenderScoring.SuperEuchre, Strings.TEXT_HR_EUCHRE_DEFENDER_SCORING_SUPEREUCHRE)
        };
        /// <summary>
        /// The third argument is the points that RuleGetAssociatedValue returns. For example,
        /// choosing POINTS_11 gives a target of 11 rather than the index 2.
        /// </summary>
        private static readonly RuleSetHouseRuleValue[] m_target = new[]
        {
            new RuleSetHouseRuleValue(ValueTarget.POINTS_9, Strings.TEXT_HR_POINTS_9, 9),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_10, Strings.TEXT_HR_POINTS_10, 10),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_11, Strings.TEXT_HR_POINTS_11, 11),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_12, Strings.TEXT_HR_POINTS_12, 12),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_13, Strings.TEXT_HR_POINTS_13, 13),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_14, Strings.TEXT_HR_POINTS_14, 14),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_15, Strings.TEXT_HR_POINTS_15, 15),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_16, Strings.TEXT_HR_POINTS_16, 16),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_17, Strings.TEXT_HR_POINTS_17, 17),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_18, Strings.TEXT_HR_POINTS_18, 18),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_19, Strings.TEXT_HR_POINTS_19, 19),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_20, Strings.TEXT_HR_POINTS_20, 20),
            new RuleSetHouseRuleValue(ValueTarget.POINTS_21, Strings.TEXT_HR_POINTS_21, 21)
        };
        public EuchreHR()
            : base()
        {
            // Each rule takes a property id, a caption, its choices and a default choice. The
            // defaults are one joker, Benny, Remaining, NextDealer, Simple, no extra cards, Normal
            // scoring for both sides, and POINTS_10.
            Add(new RuleSetHouseRule((int)Property.Jokers, Strings.TEXT_HR_JOKERS, m_jokers, (int)ValueJokers.One));
            Add(new RuleSetHouseRule((int)Property.MakingTrumpTeam, Strings.TEXT_HR_EUCHRE_MAKING_TRUMP_TEAM, m_makingTrumpTeamVariants, (int)ValueMakingTrumpTeam.Normal));
            Add(new RuleSetHouseRule((int)Property.MakingTrumpBegin, Strings.TEXT_HR_EUCHRE_TOP_KITTY_CARD, m_makingTrumpDealerVariants, (int)ValueMakingTrumpBegin.Benny));
            Add(new RuleSetHouseRule((int)Property.MakingTrumpRound2, Strings.TEXT_HR_EUCHRE_SECOND_ROUND, m_makingTrumpRound2Variants, (int)ValueMakingTrumpRound2.Remaining));
            Add(new RuleSetHouseRule((int)Property.MakingTrumpEnd, Strings.TEXT_HR_EUCHRE_ALL_PASSED, m_makingTrumpNoBidsVariants, (int)ValueMakingTrumpEnd.NextDealer));
            Add(new RuleSetHouseRule((int)Property.GoingAlone, Strings.TEXT_HR_EUCHRE_GOING_ALONE, m_goingAloneVariants, (int)ValueGoingAlone.Simple));
            Add(new RuleSetHouseRule((int)Property.ExtraCards, Strings.TEXT_HR_EUCHRE_EXTRA_CARDS, m_extraCardsVariants, (int)ValueExtraCards.None));
            Add(new RuleSetHouseRule((int)Property.MakerScoring, Strings.TEXT_HR_EUCHRE_MAKER_SCORING, m_makerScoringVariants, (int)ValueMakerScoring.Normal));
            Add(new RuleSetHouseRule((int)Property.DefenderScoring, Strings.TEXT_HR_EUCHRE_DEFENDER_SCORING, m_defenderScoringVariants, (int)ValueDefenderScoring.Normal));
            Add(new RuleSetHouseRule((int)Property.Target, Strings.TEXT_HR_TARGET, m_target, (int)ValueTarget.POINTS_10));
            // RulesCompleted comes after the last Add and before the first variant, and
            // VariantsCompleted closes the variants.
            RulesCompleted();
            CreateVariant1();
            CreateVariant2();
            VariantsCompleted();
        }

        /// <summary>
        /// North American: the 24 cards without a joker, no top kitty card rule, 10 points.
        /// </summary>
        private void CreateVariant1()
        {
            // The map takes property ids to choices, both cast to int. This variant sets Jokers to
            // None and MakingTrumpBegin to None.
            VariantCreate(Strings.TEXT_HR_EUCHRE_VARIANT_NORTH_AMERICAN, new Dictionary<int, int>
            {
                { (int)Property.Jokers, (int)ValueJokers.None },
                { (int)Property.MakingTrumpBegin, (int)ValueMakingTrumpBegin.None },
            });
        }

        /// <summary>
        /// British: the joker as the Benny, named by the dealer when turned up, 11 points.
        /// </summary>
        private void CreateVariant2()
        {
            // Sets three properties: Jokers to One, MakingTrumpBegin to Benny, and Target to
            // POINTS_11, whose associated value is 11.
            VariantCreate(Strings.TEXT_HR_EUCHRE_VARIANT_BRITISH, new Dictionary<int, int>
            {
                { (int)Property.Jokers, (int)ValueJokers.One },
                { (int)Property.MakingTrumpBegin, (int)ValueMakingTrumpBegin.Benny },
                { (int)Property.Target, (int)ValueTarget.POINTS_11 },
            });
        }
    }
}
