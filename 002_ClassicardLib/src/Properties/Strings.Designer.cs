namespace ClassicardLib.Properties
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Strings()
        {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get;
        }
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        public static string AWARD_NOT_UNLOCKED
        {
            get;
        }
        public static string AWARD_UNLOCKED
        {
            get;
        }
        public static string AWARD_UNLOCKED_NET
        {
            get;
        }
        public static string TEXT_AFK
        {
            get;
        }
        public static string TEXT_ANY
        {
            get;
        }
        public static string TEXT_AVAILABLESESSIONS
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_ADEPT
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_APPRENTICE
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_BEGINNER
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_EUCHRE
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_EXPERT
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_GRANDMASTER
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_HAIL_TO_THE_KING
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_JOURNEYMAN
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_LEGEND
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_MASTER
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_NOVICE
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_ONE_MAN_ARMY
        {
            get;
        }
        public static string TEXT_AWARD_EUCHRE_SUPER_EUCHRE
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_A_SLICE_OF_HEAVEN
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_ADEPT
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_APPRENTICE
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_BEGINNER
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_EXPERT
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_GRANDMASTER
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_JOURNEYMAN
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_LEGEND
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_MASTER
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_LIVE_NOVICE
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_ON_A_ROLL
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_SMELLS_LIKE_VICTORY
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_THE_CAKE_IS_REAL
        {
            get;
        }
        public static string TEXT_AWARD_GENERAL_THERE_MIGHT_BE_CAKE
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_ADEPT
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_APPRENTICE
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_BEGINNER
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_EXPERT
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_FLAWLESS_VICTORY
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_GRANDMASTER
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_JOURNEYMAN
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_LEGEND
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_MASTER
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_NOVICE
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_SHOOT_THE_MOON
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_SHOOT_THE_SUN
        {
            get;
        }
        public static string TEXT_AWARD_HEARTS_STEAMROLLED
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_ADEPT
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_APPRENTICE
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_BEGINNER
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_BIG_WIN
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_BIG_WIN_DESC
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_EXPERT
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_GOOD_GUESS
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_GOT_ALL
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_GRANDMASTER
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_JOURNEYMAN
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_LEGEND
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_LUCKY_GUESS
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_MASTER
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_NOVICE
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_PRECOGNITIVE_GUESS
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_SEER_GUESS
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_SIX_SUCCESS
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_TWO_SUCCESS
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_WINNER
        {
            get;
        }
        public static string TEXT_AWARD_OHHELL_WINNER_DESC
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_ADEPT
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_APPRENTICE
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_BEGINNER
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_BLIND_SHOOT_THE_MOON
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_DOUBLE_BLIND_NIL
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_DOUBLE_NIL
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_EXPERT
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_GRANDMASTER
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_JOURNEYMAN
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_LEGEND
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_MASTER
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_NOVICE
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_SANDBAGGED
        {
            get;
        }
        public static string TEXT_AWARD_SPADES_SHOOT_THE_MOON
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_ADEPT
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_APPRENTICE
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_BEGINNER
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_DOGSLIFE
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_EXPERT
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_GOODSTART
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_GRANDMASTER
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_JOURNEYMAN
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_KEEPKNOCKING
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_KISHORT
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_KOMASTER
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_LEGEND
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_LONGDRAG
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_MASTER
        {
            get;
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_NOVICE
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_ADEPT
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_APPRENTICE
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_BEGINNER
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_EXPERT
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_GOOD_GUESS
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_GOT_ALL
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_GRANDMASTER
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_JOURNEYMAN
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_LEGEND
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_LUCKY_GUESS
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_MASTER
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_NOVICE
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_PRECOGNITIVE_GUESS
        {
            get;
        }
        public static string TEXT_AWARD_WHISTROMANIAN_SEER_GUESS
        {
            get;
        }
        public static string TEXT_AWARDDESC_EUCHRE
        {
            get;
        }
        public static string TEXT_AWARDDESC_EUCHRE_EUCHRE
        {
            get;
        }
        public static string TEXT_AWARDDESC_EUCHRE_HAIL_TO_THE_KING
        {
            get;
        }
        public static string TEXT_AWARDDESC_EUCHRE_ONE_MAN_ARMY
        {
            get;
        }
        public static string TEXT_AWARDDESC_EUCHRE_SUPER_EUCHRE
        {
            get;
        }
        public static string TEXT_AWARDDESC_GENERAL_A_SLICE_OF_HEAVEN
        {
            get;
        }
        public static string TEXT_AWARDDESC_GENERAL_LIVE
        {
            get;
        }
        public static string TEXT_AWARDDESC_GENERAL_ON_A_ROLL
        {
            get;
        }
        public static string TEXT_AWARDDESC_GENERAL_SMELLS_LIKE_VICTORY
        {
            get;
        }
        public static string TEXT_AWARDDESC_GENERAL_THE_CAKE_IS_REAL
        {
            get;
        }
        public static string TEXT_AWARDDESC_GENERAL_THERE_MIGHT_BE_CAKE
        {
            get;
        }
        public static string TEXT_AWARDDESC_HEARTS
        {
            get;
        }
        public static string TEXT_AWARDDESC_HEARTS_FLAWLESS_VICTORY
        {
            get;
        }
        public static string TEXT_AWARDDESC_HEARTS_SHOOT_THE_MOON
        {
            get;
        }
        public static string TEXT_AWARDDESC_HEARTS_SHOOT_THE_SUN
        {
            get;
        }
        public static string TEXT_AWARDDESC_HEARTS_STEAMROLLED
        {
            get;
        }
        public static string TEXT_AWARDDESC_OHHELL
        {
            get;
        }
        public static string TEXT_AWARDDESC_OHHELL_BID
        {
            get;
        }
        public static string TEXT_AWARDDESC_OHHELL_GOT_ALL
        {
            get;
        }
        public static string TEXT_AWARDDESC_OHHELL_SIX_SUCCESS
        {
            get;
        }
        public static string TEXT_AWARDDESC_OHHELL_TWO_SUCCESS
        {
            get;
        }
        public static string TEXT_AWARDDESC_SPADES
        {
            get;
        }
        public static string TEXT_AWARDDESC_SPADES_BLIND_SHOOT_THE_MOON
        {
            get;
        }
        public static string TEXT_AWARDDESC_SPADES_DOUBLE_BLIND_NIL
        {
            get;
        }
        public static string TEXT_AWARDDESC_SPADES_DOUBLE_NIL
        {
            get;
        }
        public static string TEXT_AWARDDESC_SPADES_SANDBAGGED
        {
            get;
        }
        public static string TEXT_AWARDDESC_SPADES_SHOOT_THE_MOON
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_DOGSLIFE
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_GOODSTART
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_KEEPKNOCKING
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_KISHORT
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_KOMASTER
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_LONGDRAG
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTROMANIAN
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTROMANIAN_BID
        {
            get;
        }
        public static string TEXT_AWARDDESC_WHISTROMANIAN_GOT_ALL
        {
            get;
        }
        public static string TEXT_AWARDS
        {
            get;
        }
        public static string TEXT_AWARDS_CAPTION
        {
            get;
        }
        public static string TEXT_BACK
        {
            get;
        }
        public static string TEXT_BG_BLUE
        {
            get;
        }
        public static string TEXT_BG_CITYNIGHTS
        {
            get;
        }
        public static string TEXT_BG_COVER
        {
            get;
        }
        public static string TEXT_BG_DEFAULT
        {
            get;
        }
        public static string TEXT_BG_KOREAN
        {
            get;
        }
        public static string TEXT_BG_WOODEN
        {
            get;
        }
        public static string TEXT_BID_ACCEPT
        {
            get;
        }
        public static string TEXT_BID_CHUCK
        {
            get;
        }
        public static string TEXT_BID_CLUBS
        {
            get;
        }
        public static string TEXT_BID_DIAMONDS
        {
            get;
        }
        public static string TEXT_BID_EIGHT
        {
            get;
        }
        public static string TEXT_BID_ELEVEN
        {
            get;
        }
        public static string TEXT_BID_FIVE
        {
            get;
        }
        public static string TEXT_BID_FOUR
        {
            get;
        }
        public static string TEXT_BID_GO_ALONE
        {
            get;
        }
        public static string TEXT_BID_HEARTS
        {
            get;
        }
        public static string TEXT_BID_NIL
        {
            get;
        }
        public static string TEXT_BID_NINE
        {
            get;
        }
        public static string TEXT_BID_NONE
        {
            get;
        }
        public static string TEXT_BID_ONE
        {
            get;
        }
        public static string TEXT_BID_PASS
        {
            get;
        }
        public static string TEXT_BID_SEVEN
        {
            get;
        }
        public static string TEXT_BID_SHOW_CARDS
        {
            get;
        }
        public static string TEXT_BID_SIX
        {
            get;
        }
        public static string TEXT_BID_SPADES
        {
            get;
        }
        public static string TEXT_BID_TEN
        {
            get;
        }
        public static string TEXT_BID_THIRTEEN
        {
            get;
        }
        public static string TEXT_BID_THREE
        {
            get;
        }
        public static string TEXT_BID_TWELVE
        {
            get;
        }
        public static string TEXT_BID_TWO
        {
            get;
        }
        public static string TEXT_BID_ZERO
        {
            get;
        }
        public static string TEXT_BLIND_BID
        {
            get;
        }
        public static string TEXT_BLINDBID
        {
            get;
        }
        public static string TEXT_BUYNOW
        {
            get;
        }
        public static string TEXT_CARDAZTEC
        {
            get;
        }
        public static string TEXT_CARDBIG
        {
            get;
        }
        public static string TEXT_CARDBLUE
        {
            get;
        }
        public static string TEXT_CARDBROWN
        {
            get;
        }
        public static string TEXT_CARDCIRCLE
        {
            get;
        }
        public static string TEXT_CARDCLASSIC
        {
            get;
        }
        public static string TEXT_CARDDOTTED
        {
            get;
        }
        public static string TEXT_CARDFIRE
        {
            get;
        }
        public static string TEXT_CARDGREEN
        {
            get;
        }
        public static string TEXT_CARDMODERN
        {
            get;
        }
        public static string TEXT_CARDNORMAL
        {
            get;
        }
        public static string TEXT_CARDORANGE
        {
            get;
        }
        public static string TEXT_CARDPINGVIN
        {
            get;
        }
        public static string TEXT_CARDRED
        {
            get;
        }
        public static string TEXT_CARDSTONE
        {
            get;
        }
        public static string TEXT_CHANGE_SEAT
        {
            get;
        }
        public static string TEXT_CLASSICARD
        {
            get;
        }
        public static string TEXT_CONTINUE_GAME
        {
            get;
        }
        public static string TEXT_CONTROL_EXIT_GAME
        {
            get;
        }
        public static string TEXT_CONTROL_LEFTRIGHT_FOR_SELECTING_CARD
        {
            get;
        }
        public static string TEXT_CONTROL_PAUSE
        {
            get;
        }
        public static string TEXT_CONTROL_PLAYER_MENU
        {
            get;
        }
        public static string TEXT_CONTROL_SELECT_CARD
        {
            get;
        }
        public static string TEXT_CONTROL_SHOW_SCORE
        {
            get;
        }
        public static string TEXT_CONTROL_ZOOM
        {
            get;
        }
        public static string TEXT_CONTROLS
        {
            get;
        }
        public static string TEXT_CREATEGAME
        {
            get;
        }
        public static string TEXT_CREATESERVER
        {
            get;
        }
        public static string TEXT_CREDITS
        {
            get;
        }
        public static string TEXT_CREDITS_TEXT
        {
            get;
        }
        public static string TEXT_CUSTOMMATCH
        {
            get;
        }
        public static string TEXT_DISCARD_MULTIPLE_CARDS
        {
            get;
        }
        public static string TEXT_DISCARD_RANGE_MULTIPLE_CARDS
        {
            get;
        }
        public static string TEXT_DISCARD_SINGLE_CARD
        {
            get;
        }
        public static string TEXT_DISCARD_UPTO_MULTIPLE_CARDS
        {
            get;
        }
        public static string TEXT_DISCARD_UPTO_SINGLE_CARD
        {
            get;
        }
        public static string TEXT_EUCHRE
        {
            get;
        }
        public static string TEXT_EUCHRE_MAKERS_OTHER_TEAM
        {
            get;
        }
        public static string TEXT_EUCHRE_MAKERS_THIS_TEAM
        {
            get;
        }
        public static string TEXT_EUCHRE_YOU_MAKERS
        {
            get;
        }
        public static string TEXT_EUCHRERULES
        {
            get;
        }
        public static string TEXT_EUCHRERULES_TEXT
        {
            get;
        }
        public static string TEXT_EXIT
        {
            get;
        }
        public static string TEXT_EXIT_MSG1
        {
            get;
        }
        public static string TEXT_EXIT_MSG2
        {
            get;
        }
        public static string TEXT_EXIT_MSG3
        {
            get;
        }
        public static string TEXT_EXITGAME
        {
            get;
        }
        public static string TEXT_FINAL_SCORE
        {
            get;
        }
        public static string TEXT_FINDFAILED
        {
            get;
        }
        public static string TEXT_FINDFAILEDCAPTION
        {
            get;
        }
        public static string TEXT_FRAME_TYPE
        {
            get;
        }
        public static string TEXT_FRAME_TYPE_DARK
        {
            get;
        }
        public static string TEXT_FRAME_TYPE_FULL
        {
            get;
        }
        public static string TEXT_FRAME_TYPE_HALF
        {
            get;
        }
        public static string TEXT_FRAME_TYPE_LIGHT
        {
            get;
        }
        public static string TEXT_FRAME_TYPE_OFF
        {
            get;
        }
        public static string TEXT_GAMERJOINED
        {
            get;
        }
        public static string TEXT_GAMERLEFT
        {
            get;
        }
        public static string TEXT_GAMETYPE
        {
            get;
        }
        public static string TEXT_HEARTS
        {
            get;
        }
        public static string TEXT_HEARTSRULES
        {
            get;
        }
        public static string TEXT_HEARTSRULES_TEXT
        {
            get;
        }
        public static string TEXT_HOUSE_RULES
        {
            get;
        }
        public static string TEXT_HOUSE_RULES_CAPTION
        {
            get;
        }
        public static string TEXT_HOUSE_RULES_CAPTION2
        {
            get;
        }
        public static string TEXT_HOUSERULES
        {
            get;
        }
        public static string TEXT_HR_DISABLED
        {
            get;
        }
        public static string TEXT_HR_ENABLED
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_ALL_PASSED
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCOREING_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCOREING_SUPER_EUCHRE
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCOREING_SUPER_EUCHRE_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCORING
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_EIGHTS
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_EIGHTS_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_NONE_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENEIGHTS
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENEIGHTS_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_AFTER_TRUMP
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_AFTER_TRUMP_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_SIMPLE
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_SIMPLE_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_JOKERS_NONE_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_JOKERS_ONE_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCOREING_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCOREING_REWARD
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCOREING_REWARD_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCORING
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP_TEAM
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_ANY
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_ANY_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_NOSUIT
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_NOSUIT_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_REMAINING
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_REMAINING_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_SECOND_ROUND
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TARGET_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TOP_KITTY_CARD
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_CHUCK
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_CHUCK_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_NEXT_DEALER
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_NEXT_DEALER_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_NO_TRUMP
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_NO_TRUMP_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_STICK_THE_DEALER
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_STICK_THE_DEALER_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_BENNY
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_BENNY_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_BOWER
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_BOWER_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_CLUB_EUCHRE
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_CLUB_EUCHRE_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_NONE_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_ORDER_DOWN_DESC
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_TRUMP_ORDER_IT_DOWN
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_VARIANT_BRITISH
        {
            get;
        }
        public static string TEXT_HR_EUCHRE_VARIANT_NORTH_AMERICAN
        {
            get;
        }
        public static string TEXT_HR_HANDS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_ACEOFSPADES
        {
            get;
        }
        public static string TEXT_HR_HEARTS_ACEOFSPADES_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_BOOSTERNINE
        {
            get;
        }
        public static string TEXT_HR_HEARTS_BOOSTERNINE_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_BOOSTERNINE_ENABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_BREAKINGHEARTS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_BREAKINGHEARTS_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_BREAKINGHEARTS_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_BREAKINGHEARTS_PENALTY_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_FIRSTROUND
        {
            get;
        }
        public static string TEXT_HR_HEARTS_FIRSTROUND_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_FIRSTROUND_SAFE
        {
            get;
        }
        public static string TEXT_HR_HEARTS_FIRSTROUND_SAFE_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_FACEVALUE
        {
            get;
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_FACEVALUE_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_GROUPED
        {
            get;
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_GROUPED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_HIGH
        {
            get;
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_HIGH_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_JACKOFDIAMONDS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_JOKERS_FOUR
        {
            get;
        }
        public static string TEXT_HR_HEARTS_JOKERS_FOUR_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_JOKERS_NONE_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_KINGOFSPADES
        {
            get;
        }
        public static string TEXT_HR_HEARTS_KINGOFSPADES_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_NEGATIVESCORE
        {
            get;
        }
        public static string TEXT_HR_HEARTS_NEGATIVESCORE_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_NEGATIVESCORE_ENABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_ACROSS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_ACROSS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_ALWAYS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_ALWAYS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_COMBINED
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_COMBINED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_LEFT
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_LEFT_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_MIX
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_MIX_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_RIGHT
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_RIGHT_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_SCATTER
        {
            get;
        }
        public static string TEXT_HR_HEARTS_PASSING_SCATTER_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFCLUBS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFCLUBS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFDIAMONDS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFDIAMONDS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFHEARTS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFHEARTS_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFHEARTS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFSPADES
        {
            get;
        }
        public static string TEXT_HR_HEARTS_QUEENOFSPADES_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SEVENOFCLUBS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SEVENOFCLUBS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_ADD
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_ADD_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_DEDUCT
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_DEDUCT_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_SECURE
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_SECURE_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_NORMAL
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_PENALTY_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_SCORE
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_SCORE_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHESUN
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHESUN_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHESUN_ENABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER
        {
            get;
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER_LEFTOFDEALER
        {
            get;
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER_LEFTOFDEALER_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER_TWOOFCLUBS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER_TWOOFCLUBS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_TARGET_HANDS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_TARGET_MIN
        {
            get;
        }
        public static string TEXT_HR_HEARTS_TARGET_MIN_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_TARGET_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_TEAMS_NO_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_TEAMS_YES_DESC
        {
            get;
        }
        public static string TEXT_HR_HEARTS_VARIANT_BLACK_MARIE
        {
            get;
        }
        public static string TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_TEAM
        {
            get;
        }
        public static string TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_US
        {
            get;
        }
        public static string TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_US_TEAM
        {
            get;
        }
        public static string TEXT_HR_HEARTS_VARIANT_SPOT_HEARTS
        {
            get;
        }
        public static string TEXT_HR_HEARTS_VARIANT_TEAM_NORMAL
        {
            get;
        }
        public static string TEXT_HR_HEARTS_VARIANT_TEAM_SPOT_HEARTS
        {
            get;
        }
        public static string TEXT_HR_JACKOFDIAMONDS
        {
            get;
        }
        public static string TEXT_HR_JOKERS
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_BREAKING_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_BREAKING_ONLYBROKEN
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_BREAKING_ONLYBROKEN_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_BREAKING_TRUMP
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_12
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_12_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_7
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_7_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_HONOURS
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_HONOURS_NO_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_HONOURS_YES_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_POINTSBONUS
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_NONE_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_SEVENPOINTS
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_SEVENPOINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_RUBBER
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_RUBBER_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_TRICKBASED
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_TRICKBASED_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TEAMS_NO_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TEAMS_YES_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_HIGHCOUNT
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_HIGHCOUNT_DESC
        {
            get;
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_NEG_LIMIT
        {
            get;
        }
        public static string TEXT_HR_NEG_LIMIT_OFF
        {
            get;
        }
        public static string TEXT_HR_NO
        {
            get;
        }
        public static string TEXT_HR_NONE
        {
            get;
        }
        public static string TEXT_HR_NORMAL
        {
            get;
        }
        public static string TEXT_HR_OHHELL_JOKERS_NONE_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_JOKERS_ONE_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_JOKERS_TWO
        {
            get;
        }
        public static string TEXT_HR_OHHELL_JOKERS_TWO_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_ROUNDS
        {
            get;
        }
        public static string TEXT_HR_OHHELL_ROUNDS_FULL
        {
            get;
        }
        public static string TEXT_HR_OHHELL_ROUNDS_FULL_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_ROUNDS_HALF
        {
            get;
        }
        public static string TEXT_HR_OHHELL_ROUNDS_HALF_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_ROUNDS_REVERSE
        {
            get;
        }
        public static string TEXT_HR_OHHELL_ROUNDS_REVERSE_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_SCORING_NEGATIVE
        {
            get;
        }
        public static string TEXT_HR_OHHELL_SCORING_NEGATIVE_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_SCORING_POSITIVE
        {
            get;
        }
        public static string TEXT_HR_OHHELL_SCORING_POSITIVE_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TARGET_POINTS
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TARGET_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TARGET_ROUNDS
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TARGET_ROUNDS_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TARGET_WINNER
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TARGET_WINNER_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_FORCED
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_FORCED_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_FREE
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_FREE_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_DECK
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_DECK_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_HIGH_DECK
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_HIGH_DECK_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES
        {
            get;
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES_DESC
        {
            get;
        }
        public static string TEXT_HR_OHHELL_VARIANT_LA_PODRIDA
        {
            get;
        }
        public static string TEXT_HR_OHHELL_VARIANT_OH_SHIT
        {
            get;
        }
        public static string TEXT_HR_OHHELL_VARIANT_PRATT
        {
            get;
        }
        public static string TEXT_HR_OHHELL_VARIANT_PRATT_DESC
        {
            get;
        }
        public static string TEXT_HR_ONE
        {
            get;
        }
        public static string TEXT_HR_PENALTY
        {
            get;
        }
        public static string TEXT_HR_POINTS
        {
            get;
        }
        public static string TEXT_HR_ROMANIANWHIST_ROUNDS_FULL_DESC
        {
            get;
        }
        public static string TEXT_HR_ROMANIANWHIST_ROUNDS_HALF_DESC
        {
            get;
        }
        public static string TEXT_HR_ROMANIANWHIST_ROUNDS_REVERSE_DESC
        {
            get;
        }
        public static string TEXT_HR_SCORING
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_JAILHOUSE
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_JAILHOUSE_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_MIRRORS
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_MIRRORS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_NODUPLICATE
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_NODUPLICATE_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_ONENIL
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_ONENIL_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_SUICIDE
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_SUICIDE_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_WHIZ
        {
            get;
        }
        public static string TEXT_HR_SPADES_BIDDING_WHIZ_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDBIDDING
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDBIDDING_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDBIDDING_ENABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDMOON
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDMOON_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDMOON_ENABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDNIL
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDNIL_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BLINDNIL_ENABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BREAKINGSPADES
        {
            get;
        }
        public static string TEXT_HR_SPADES_BREAKINGSPADES_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_BREAKINGSPADES_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_FIRSTHAND
        {
            get;
        }
        public static string TEXT_HR_SPADES_FIRSTHAND_LOWESTCLUBS
        {
            get;
        }
        public static string TEXT_HR_SPADES_FIRSTHAND_LOWESTCLUBS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_FIRSTHAND_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_JACKOFDIAMONDS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_JACKOFSPADES
        {
            get;
        }
        public static string TEXT_HR_SPADES_JACKOFSPADES_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_MOON
        {
            get;
        }
        public static string TEXT_HR_SPADES_MOON_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_MOON_ENABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_NEG_TARGET_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_SANDBAGGING
        {
            get;
        }
        public static string TEXT_HR_SPADES_SANDBAGGING_DISABLED_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER
        {
            get;
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_CLUBS
        {
            get;
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_CLUBS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_DEALER
        {
            get;
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_DEALER_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_NORMAL_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_TARGET_HANDS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_TARGET_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_TEAMS_NO_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_TEAMS_YES_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEBAGS
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEBAGS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEBLINDCONTRACTEDTRICKS
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEBLINDCONTRACTEDTRICKS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEBLINDNIL
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEBLINDNIL_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUECONTRACTEDTRICKS
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUECONTRACTEDTRICKS_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL_WIN_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLEBLINDNILFAIL_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLENIL
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLENIL_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLENIL_WIN_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLENILFAIL_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEFAILEDDOUBLEBLINDNIL
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUEFAILEDDOUBLENIL
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUENIL
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUENIL_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUESANDBAGGING
        {
            get;
        }
        public static string TEXT_HR_SPADES_VALUESANDBAGGING_POINTS_DESC
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_JAILHOUSE
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_MIRROR
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_NORMAL_BLIND
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_SUICIDE
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_TEAM_MIRROR
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_TEAM_NORMAL
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_TEAM_NORMAL_BLIND
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_TEAM_WHIZ
        {
            get;
        }
        public static string TEXT_HR_SPADES_VARIANT_WHIZ
        {
            get;
        }
        public static string TEXT_HR_TARGET
        {
            get;
        }
        public static string TEXT_HR_TEAM_TYPE
        {
            get;
        }
        public static string TEXT_HR_TEAM_TYPE_INDIVIDUAL
        {
            get;
        }
        public static string TEXT_HR_TEAM_TYPE_INDIVIDUAL_DESC
        {
            get;
        }
        public static string TEXT_HR_TEAM_TYPE_UNION
        {
            get;
        }
        public static string TEXT_HR_TEAM_TYPE_UNION_DESC
        {
            get;
        }
        public static string TEXT_HR_TEAMS
        {
            get;
        }
        public static string TEXT_HR_VARIANT
        {
            get;
        }
        public static string TEXT_HR_VARIANT_CUSTOM
        {
            get;
        }
        public static string TEXT_HR_YES
        {
            get;
        }
        public static string TEXT_JOINFAILED
        {
            get;
        }
        public static string TEXT_JOINFAILEDCAPTION
        {
            get;
        }
        public static string TEXT_JOINGAME
        {
            get;
        }
        public static string TEXT_JOININGSESSION
        {
            get;
        }
        public static string TEXT_KEYREPEATOFF
        {
            get;
        }
        public static string TEXT_KEYREPEATON
        {
            get;
        }
        public static string TEXT_KICK_PLAYER
        {
            get;
        }
        public static string TEXT_KNOCKOUTWHIST
        {
            get;
        }
        public static string TEXT_LAUNCHSERVER
        {
            get;
        }
        public static string TEXT_LEAVE_GAME
        {
            get;
        }
        public static string TEXT_LOBBY
        {
            get;
        }
        public static string TEXT_LOCATESESSION
        {
            get;
        }
        public static string TEXT_LOCATESESSIONS
        {
            get;
        }
        public static string TEXT_LOCKED
        {
            get;
        }
        public static string TEXT_MAKEACHOICE
        {
            get;
        }
        public static string TEXT_MAT_CLASSIC
        {
            get;
        }
        public static string TEXT_MAT_DARK
        {
            get;
        }
        public static string TEXT_MAT_GLASS
        {
            get;
        }
        public static string TEXT_MAT_OFF
        {
            get;
        }
        public static string TEXT_MATCH_SCORE
        {
            get;
        }
        public static string TEXT_MP_MSG1
        {
            get;
        }
        public static string TEXT_MP_MSG2
        {
            get;
        }
        public static string TEXT_MP_MSG3
        {
            get;
        }
        public static string TEXT_MULTIPLAYER
        {
            get;
        }
        public static string TEXT_MULTIPLAYER_GAME
        {
            get;
        }
        public static string TEXT_MULTIPLAYER_MATCH
        {
            get;
        }
        public static string TEXT_MULTIPLAYER_QUICKMATCH
        {
            get;
        }
        public static string TEXT_MUSICOFF
        {
            get;
        }
        public static string TEXT_MUSICON
        {
            get;
        }
        public static string TEXT_NO
        {
            get;
        }
        public static string TEXT_None
        {
            get;
        }
        public static string TEXT_NORMAL
        {
            get;
        }
        public static string TEXT_NORMALBID
        {
            get;
        }
        public static string TEXT_NOSESSIONSCAPTION
        {
            get;
        }
        public static string TEXT_NOSESSIONSFAILED
        {
            get;
        }
        public static string TEXT_NOSESSIONSFOUND
        {
            get;
        }
        public static string TEXT_NOT_AVAILABLE
        {
            get;
        }
        public static string TEXT_OHHELL
        {
            get;
        }
        public static string TEXT_OHHELLRULES
        {
            get;
        }
        public static string TEXT_OHHELLRULES_TEXT
        {
            get;
        }
        public static string TEXT_OPTIONS
        {
            get;
        }
        public static string TEXT_PASS_MULTIPLE_CARDS
        {
            get;
        }
        public static string TEXT_PASS_RANGE_MULTIPLE_CARDS
        {
            get;
        }
        public static string TEXT_PASS_SINGLE_CARD
        {
            get;
        }
        public static string TEXT_PASS_UPTO_MULTIPLE_CARDS
        {
            get;
        }
        public static string TEXT_PASS_UPTO_SINGLE_CARD
        {
            get;
        }
        public static string TEXT_PAUSE
        {
            get;
        }
        public static string TEXT_PLAYER_BIDS
        {
            get;
        }
        public static string TEXT_PLAYER_BLIND_BIDS
        {
            get;
        }
        public static string TEXT_PLAYER_MENU
        {
            get;
        }
        public static string TEXT_PLAYERPARTICLESOFF
        {
            get;
        }
        public static string TEXT_PLAYERPARTICLESON
        {
            get;
        }
        public static string TEXT_PLEASEWAIT
        {
            get;
        }
        public static string TEXT_PRESIDENT
        {
            get;
        }
        public static string TEXT_PRESS
        {
            get;
        }
        public static string TEXT_PRIVATESEATS
        {
            get;
        }
        public static string TEXT_QUICKMATCH
        {
            get;
        }
        public static string TEXT_REFRESH
        {
            get;
        }
        public static string TEXT_RESPONSETIMELIMIT
        {
            get;
        }
        public static string TEXT_RETURN_TO_GAME
        {
            get;
        }
        public static string TEXT_ROMANIANWHIST
        {
            get;
        }
        public static string TEXT_ROMANIANWHISTRULES
        {
            get;
        }
        public static string TEXT_ROMANIANWHISTRULES_TEXT
        {
            get;
        }
        public static string TEXT_RULES
        {
            get;
        }
        public static string TEXT_RUMBLE_HIGH
        {
            get;
        }
        public static string TEXT_RUMBLE_LOW
        {
            get;
        }
        public static string TEXT_RUMBLE_MEDIUM
        {
            get;
        }
        public static string TEXT_RUMBLE_OFF
        {
            get;
        }
        public static string TEXT_SANDBAGGING_COUNT
        {
            get;
        }
        public static string TEXT_SANDBAGGING_COUNT_DESC
        {
            get;
        }
        public static string TEXT_SEC_120
        {
            get;
        }
        public static string TEXT_SEC_15
        {
            get;
        }
        public static string TEXT_SEC_150
        {
            get;
        }
        public static string TEXT_SEC_180
        {
            get;
        }
        public static string TEXT_SEC_20
        {
            get;
        }
        public static string TEXT_SEC_210
        {
            get;
        }
        public static string TEXT_SEC_240
        {
            get;
        }
        public static string TEXT_SEC_270
        {
            get;
        }
        public static string TEXT_SEC_30
        {
            get;
        }
        public static string TEXT_SEC_300
        {
            get;
        }
        public static string TEXT_SEC_40
        {
            get;
        }
        public static string TEXT_SEC_50
        {
            get;
        }
        public static string TEXT_SEC_60
        {
            get;
        }
        public static string TEXT_SEC_90
        {
            get;
        }
        public static string TEXT_SECRET_AWARD_DESC
        {
            get;
        }
        public static string TEXT_SELECT
        {
            get;
        }
        public static string TEXT_SELECTTRUMP
        {
            get;
        }
        public static string TEXT_SERIAL_NUMBER_TEXT
        {
            get;
        }
        public static string TEXT_SESSIONTYPE
        {
            get;
        }
        public static string TEXT_SESSIONTYPE1
        {
            get;
        }
        public static string TEXT_SESSIONTYPE2
        {
            get;
        }
        public static string TEXT_SINGLEPLAYER
        {
            get;
        }
        public static string TEXT_SINGLEPLAYER_GAME
        {
            get;
        }
        public static string TEXT_SOUNDFXOFF
        {
            get;
        }
        public static string TEXT_SOUNDFXON
        {
            get;
        }
        public static string TEXT_SPADES
        {
            get;
        }
        public static string TEXT_SPADESRULES
        {
            get;
        }
        public static string TEXT_SPADESRULES_TEXT
        {
            get;
        }
        public static string TEXT_START_GAME
        {
            get;
        }
        public static string TEXT_STATUS_DESC
        {
            get;
        }
        public static string TEXT_TEAM_BID_DOUBLE_BLIND_NIL
        {
            get;
        }
        public static string TEXT_TEAM_BID_DOUBLE_NIL
        {
            get;
        }
        public static string TEXT_TEAM_BIDS
        {
            get;
        }
        public static string TEXT_TEAM_BIDS2
        {
            get;
        }
        public static string TEXT_TEAM_BIDS3
        {
            get;
        }
        public static string TEXT_TEAMID
        {
            get;
        }
        public static string TEXT_THEIR_TEAM
        {
            get;
        }
        public static string TEXT_TO_PASS
        {
            get;
        }
        public static string TEXT_TOGGLE_READY
        {
            get;
        }
        public static string TEXT_TRIAL_MODE_INFO
        {
            get;
        }
        public static string TEXT_UNKNOWN
        {
            get;
        }
        public static string TEXT_WHISTRULES
        {
            get;
        }
        public static string TEXT_WHISTRULES_TEXT
        {
            get;
        }
        public static string TEXT_YES
        {
            get;
        }
        public static string TEXT_YOU_BID
        {
            get;
        }
        public static string TEXT_YOU_BLIND_BID
        {
            get;
        }
        public static string TEXT_YOUR_TEAM
        {
            get;
        }
    }
}
