/*
 * Defines the award id space and the table of award entries. Ids are split into 4096-wide blocks,
 * one for general awards and one for each card game. Each block opens with nine rank ids at
 * offsets 0 to 8, followed by that game's one-off awards. The win thresholds are ordered to match
 * those offsets, so CheckLevelAwards in Awards can add novice + k for the k-th threshold met.
 * GetStatusDesc in Awards tells the games apart with the base and END pairs. g_awards holds one
 * AwardEntry for each id, reached through the static Awards property.
 */
using Lib.Storage.DB;
using ClassicardLib.Properties;

namespace ClassicardLib.Client.Persistence
{
    //---------------------------------------------

    internal class AwardsCollection
    {
		// ================================
		// RULE SET: GENERAL
		// ================================

		public const int SYS_BASE_GENERAL = 0;
        /// <summary>
        /// Each base is the previous one plus 4096 (0x1000), so the leading hex digit of an id
        /// names its block. For example, 0x3014 = 12288 + 20 falls in the Oh Hell block.
        /// </summary>
        public const int SYS_BASE_EUCHRE = 4096;
        public const int SYS_BASE_HEARTS = 8192;
        public const int SYS_BASE_OHHELL = 12288;
        public const int SYS_BASE_SPADES = 16384;
        public const int SYS_BASE_WHISTKNOCKOUT = 20480;
        public const int SYS_BASE_WHISTROMANIAN = 24576;

        /// <summary>
        /// Each END equals the next block's base, so the ranges neither overlap nor leave gaps up
        /// to 28672 (0x7000). Moving one base without changing the previous block's END would open
        /// a gap or an overlap in GetStatusDesc.
        /// </summary>
        public const int SYS_BASE_GENERAL_END = 4096;
        public const int SYS_BASE_EUCHRE_END = 8192;
        public const int SYS_BASE_HEARTS_END = 12288;
        public const int SYS_BASE_OHHELL_END = 16384;
        public const int SYS_BASE_SPADES_END = 20480;
        public const int SYS_BASE_WHISTKNOCKOUT_END = 24576;
        public const int SYS_BASE_WHISTROMANIAN_END = 28672;

        // ------------------------------
        // TITLES/RANKS
        // ------------------------------

        public const int WINS_NOVICE = 3;			//3
		/// <summary>
		/// The thresholds must stay in ascending order. The k-th one here decides the award at
		/// offset k in every rank block. Each trailing number is the step from the previous
		/// threshold, for example 32 − 20 = 12 for journeyman and 3 − 0 = 3 for novice.
		/// </summary>
		public const int WINS_BEGINNER = 10;		//7
		public const int WINS_APPRENTICE = 20;		//10
		public const int WINS_JOURNEYMAN = 32;		//12
		public const int WINS_EXPERT = 50;			//18
		public const int WINS_ADEPT = 80;			//30
		public const int WINS_MASTER = 125;			//45
		/// <summary>
		/// Worked case: 130 wins passes every threshold up to WINS_MASTER (125) but not
		/// WINS_GRANDMASTER (250), so offsets 0 through 6 are added.
		/// </summary>
		public const int WINS_GRANDMASTER = 250;	//125
		public const int WINS_LEGEND = 500;			//250

		// ------------------------------
		// GUESSES
		// ------------------------------
		public const int GUESS_LUCKY_GUESS = 2;
		/// <summary>
		/// These rise in steps of 2 from 2 to 8. Their names match the four guess awards of the Oh
		/// Hell and Romanian Whist blocks, which are declared in the same order.
		/// </summary>
		public const int GUESS_GOOD_GUESS = 4;
		public const int GUESS_THE_SEER = 6;
		public const int GUESS_PRECOGNITIVE = 8;

		// ------------------------------
		// GOT ALL
		// ------------------------------
		public const int GOTALL_FIRST = 1;

		// ------------------------------
		// BID ALL TURNS
		// ------------------------------
		public const int BID_TWO_SUCCESS = 2;
		/// <summary>
		/// The two counts match the names of OHHELL_BID_TWO_SUCCESS and OHHELL_BID_SIX_SUCCESS.
		/// </summary>
		public const int BID_SIX_SUCCESS = 6;

		// ------------------------------
		// KO
		// ------------------------------
		public const int KO_FIRST = 1;
		/// <summary>
		/// The three knockout counts rise from 1 to 5 to 20.
		/// </summary>
		public const int KO_FIFTH = 5;
		public const int KO_TWENTY = 20;

		// ------------------------------
		// ROUNDS
		// ------------------------------
		public const int ROUND_TWO = 2;
		/// <summary>
		/// The two round counts are 2 and 10.
		/// </summary>
		public const int ROUND_TEN = 10;

		// ------------------------------
		// WIN IN A ROW (Across games)
		// ------------------------------
		public const int ON_A_ROLL_WIN_STREAK = 10;

		/// <summary>
		/// The general ranks use offsets 0 to 8, the same layout as every game block, so
		/// CheckLevelAwards works with GENERAL_LIVE_NOVICE as its base.
		/// </summary>
		public const int GENERAL_LIVE_NOVICE = 0x0000;      //sympa 0
		public const int GENERAL_LIVE_BEGINNER = 0x0001;    //sympa 1
		public const int GENERAL_LIVE_APPRENTICE = 0x0002;  //sympa 2
		public const int GENERAL_LIVE_JOURNEYMAN = 0x0003;  //sympa 3
		public const int GENERAL_LIVE_EXPERT = 0x0004;      //sympa 5
		public const int GENERAL_LIVE_ADEPT = 0x0005;       //sympa 7
		public const int GENERAL_LIVE_MASTER = 0x0006;      //sympa 9
		public const int GENERAL_LIVE_GRANDMASTER = 0x0007; //sympa 12
		public const int GENERAL_LIVE_LEGEND = 0x0008;      //sympa 16
		/// <summary>
		/// The general one-off awards start at 0x10, which leaves 0x09 to 0x0F free in this block.
		/// </summary>
		public const int GENERAL_SMELLS_LIKE_VICTORY = 0x0010;  //per game 0.1
		public const int GENERAL_ON_A_ROLL = 0x0011;            //per game 0.15
		public const int GENERAL_THERE_MIGHT_BE_CAKE = 0x0012;  //per game 0.2
		public const int GENERAL_A_SLICE_OF_HEAVEN = 0x0013;    //per game 0.25
		public const int GENERAL_THE_CAKE_IS_REAL = 0x0014;     //per game 0.3


		// ============================================================
		// RULE SET: EUCHRE
		// ============================================================

		// ------------------------------
		// END GAME
		// ------------------------------
		public const int EUCHRE_NOVICE = 0x1000;      //ranked
		/// <summary>
		/// The Euchre ranks are 0x1000 to 0x1008 in threshold order. Passing EUCHRE_NOVICE to
		/// CheckLevelAwards reaches all nine of them.
		/// </summary>
		public const int EUCHRE_BEGINNER = 0x1001;    //ranked
		public const int EUCHRE_APPRENTICE = 0x1002;  //ranked
		public const int EUCHRE_JOURNEYMAN = 0x1003;  //ranked
		public const int EUCHRE_EXPERT = 0x1004;      //ranked
		public const int EUCHRE_ADEPT = 0x1005;       //ranked
		public const int EUCHRE_MASTER = 0x1006;      //ranked
		public const int EUCHRE_GRANDMASTER = 0x1007; //ranked
		public const int EUCHRE_LEGEND = 0x1008;      //ranked
		/// <summary>
		/// The Euchre one-off awards start at 0x1010, after the nine ranks.
		/// </summary>
		public const int EUCHRE_ONE_MAN_ARMY = 0x1010;  //single
		public const int EUCHRE_EUCHRE = 0x1011;        //single
		public const int EUCHRE_SUPER_EUCHRE = 0x1012;  //single
		public const int EUCHRE_HAIL_TO_THE_KING = 0x1013; //single


		// ============================================================
		// RULE SET: HEARTS
		// ============================================================

		// ------------------------------
		// END GAME
		// ------------------------------
		public const int HEARTS_NOVICE = 0x2000;      //ranked
		/// <summary>
		/// The Hearts ranks are 0x2000 to 0x2008, laid out the same as the other rank blocks.
		/// </summary>
		public const int HEARTS_BEGINNER = 0x2001;    //ranked
		public const int HEARTS_APPRENTICE = 0x2002;  //ranked
		public const int HEARTS_JOURNEYMAN = 0x2003;  //ranked
		public const int HEARTS_EXPERT = 0x2004;      //ranked
		public const int HEARTS_ADEPT = 0x2005;       //ranked
		public const int HEARTS_MASTER = 0x2006;      //ranked
		public const int HEARTS_GRANDMASTER = 0x2007; //ranked
		public const int HEARTS_LEGEND = 0x2008;      //ranked
		/// <summary>
		/// The Hearts one-off awards run from 0x2010 to 0x2013.
		/// </summary>
		public const int HEARTS_SHOOT_THE_MOON	= 0x2010; //single
		public const int HEARTS_SHOOT_THE_SUN = 0x2011;   //single
		public const int HEARTS_FLAWLESS_VICTORY = 0x2012;  //single
		public const int HEARTS_STEAMROLLED = 0x2013;   //single


		// ============================================================
		// RULE SET: OH HELL
		// ============================================================

		// ------------------------------
		// END GAME
		// ------------------------------
		public const int OHHELL_NOVICE = 0x3000;      //ranked
		/// <summary>
		/// The Oh Hell ranks are 0x3000 to 0x3008.
		/// </summary>
		public const int OHHELL_BEGINNER = 0x3001;    //ranked
		public const int OHHELL_APPRENTICE = 0x3002;  //ranked
		public const int OHHELL_JOURNEYMAN = 0x3003;  //ranked
		public const int OHHELL_EXPERT = 0x3004;      //ranked
		public const int OHHELL_ADEPT = 0x3005;       //ranked
		public const int OHHELL_MASTER = 0x3006;      //ranked
		public const int OHHELL_GRANDMASTER = 0x3007; //ranked
		public const int OHHELL_LEGEND = 0x3008;      //ranked
		/// <summary>
		/// The four guess awards are consecutive, from 0x3010 to 0x3013, in the same order as the
		/// GUESS thresholds.
		/// </summary>
		public const int OHHELL_LUCKY_GUESS = 0x3010;  //single
		public const int OHHELL_GOOD_GUESS = 0x3011;   //single
		public const int OHHELL_SEER_GUESS = 0x3012;   //single
		public const int OHHELL_PRECOGNITIVE_GUESS = 0x3013; //single
		/// <summary>
		/// The got-all and the two bid awards follow the guesses, at 0x3014 to 0x3016.
		/// </summary>
		public const int OHHELL_GOT_ALL = 0x3014;      //single
		public const int OHHELL_BID_TWO_SUCCESS = 0x3015;  //single
		public const int OHHELL_BID_SIX_SUCCESS = 0x3016;  //single

		// ============================================================
		// RULE SET: SPADES
		// ============================================================

		// ------------------------------
		// END GAME
		// ------------------------------
		public const int SPADES_NOVICE = 0x4000;      //ranked
		/// <summary>
		/// The Spades ranks are 0x4000 to 0x4008.
		/// </summary>
		public const int SPADES_BEGINNER = 0x4001;    //ranked
		public const int SPADES_APPRENTICE = 0x4002;  //ranked
		public const int SPADES_JOURNEYMAN = 0x4003;  //ranked
		public const int SPADES_EXPERT = 0x4004;      //ranked
		public const int SPADES_ADEPT = 0x4005;       //ranked
		public const int SPADES_MASTER = 0x4006;      //ranked
		public const int SPADES_GRANDMASTER = 0x4007; //ranked
		public const int SPADES_LEGEND = 0x4008;      //ranked
		/// <summary>
		/// The Spades one-off awards run from 0x4010 to 0x4014.
		/// </summary>
		public const int SPADES_DOUBLE_NIL = 0x4010;          //single
		public const int SPADES_DOUBLE_BLIND_NIL = 0x4011;    //single
		public const int SPADES_SHOOT_THE_MOON = 0x4012;      //single
		public const int SPADES_BLIND_SHOOT_THE_MOON = 0x4013; //single
		public const int SPADES_SANDBAGGED = 0x4014;			//single

		// ============================================================
		// RULE SET: WHIST KO
		// ============================================================

		// ------------------------------
		// END GAME
		// ------------------------------
		public const int WHISTKNOCKOUT_NOVICE = 0x5000;      //ranked
		/// <summary>
		/// The Whist Knockout ranks are 0x5000 to 0x5008.
		/// </summary>
		public const int WHISTKNOCKOUT_BEGINNER = 0x5001;    //ranked
		public const int WHISTKNOCKOUT_APPRENTICE = 0x5002;  //ranked
		public const int WHISTKNOCKOUT_JOURNEYMAN = 0x5003;  //ranked
		public const int WHISTKNOCKOUT_EXPERT = 0x5004;      //ranked
		public const int WHISTKNOCKOUT_ADEPT = 0x5005;       //ranked
		public const int WHISTKNOCKOUT_MASTER = 0x5006;      //ranked
		public const int WHISTKNOCKOUT_GRANDMASTER = 0x5007; //ranked
		public const int WHISTKNOCKOUT_LEGEND = 0x5008;      //ranked
		/// <summary>
		/// Unlike the other blocks, these one-off awards begin right after the last rank, at
		/// 0x5009, rather than at 0x10. A tenth rank offset in this block would land on
		/// WHISTKNOCKOUT_DOGSLIFE.
		/// </summary>
		public const int WHISTKNOCKOUT_DOGSLIFE = 0x5009;       //single
		public const int WHISTKNOCKOUT_GOODSTART = 0x500A;      //single
		public const int WHISTKNOCKOUT_KEEPKNOCKING = 0x500B;   //single
		public const int WHISTKNOCKOUT_KOMASTER = 0x500C;       //single
		public const int WHISTKNOCKOUT_KISHORT = 0x500D;        //single
		/// <summary>
		/// The last Whist Knockout id is 0x500E, well inside the 0x5000 to 0x5FFF range that
		/// GetStatusDesc sends to the Whist Knockout describer.
		/// </summary>
		public const int WHISTKNOCKOUT_LONGDRAG = 0x500E;       //single
		

		// ============================================================
		// RULE SET: WHIST ROMANIAN
		// ============================================================

		// ------------------------------
		// END GAME
		// ------------------------------
		public const int WHISTROMANIAN_NOVICE = 0x6000;      //ranked
		/// <summary>
		/// The Romanian Whist ranks are 0x6000 to 0x6008.
		/// </summary>
		public const int WHISTROMANIAN_BEGINNER = 0x6001;    //ranked
		public const int WHISTROMANIAN_APPRENTICE = 0x6002;  //ranked
		public const int WHISTROMANIAN_JOURNEYMAN = 0x6003;  //ranked
		public const int WHISTROMANIAN_EXPERT = 0x6004;      //ranked
		public const int WHISTROMANIAN_ADEPT = 0x6005;       //ranked
		public const int WHISTROMANIAN_MASTER = 0x6006;      //ranked
		public const int WHISTROMANIAN_GRANDMASTER = 0x6007; //ranked
		public const int WHISTROMANIAN_LEGEND = 0x6008;      //ranked
		/// <summary>
		/// These four guess ids follow the same pattern as the Oh Hell ones, from 0x6010 to 0x6013.
		/// </summary>
		public const int WHISTROMANIAN_LUCKY_GUESS = 0x6010;  //single
		public const int WHISTROMANIAN_GOOD_GUESS = 0x6011;   //single
		public const int WHISTROMANIAN_SEER_GUESS = 0x6012;   //single
		public const int WHISTROMANIAN_PRECOGNITIVE_GUESS = 0x6013; //single
		/// <summary>
		/// The last Romanian Whist id is 0x6014, below SYS_BASE_WHISTROMANIAN_END.
		/// </summary>
		public const int WHISTROMANIAN_GOT_ALL = 0x6014;      //single


		/// <summary>
		/// The table has exactly one entry for each award id constant above, grouped by block in
		/// ascending id order. Each entry pairs an id with a title string and a description string.
		/// The nine rank entries of a block share one description, and the guess entries of Oh Hell
		/// and Romanian Whist share a _BID description. Each game's novice entry and the Spades
		/// sandbagged entry pass an extra number. The Awards property returns this same array
		/// instance, so any write through it changes the shared table.
		/// </summary>
		private static AwardEntry[] g_awards = new AwardEntry[]
		{
			new AwardEntry(GENERAL_LIVE_NOVICE, "РЎРµР·РѕРЅРЅС‹Р№ Р±РѕРµС†", 302, false),
			new AwardEntry(GENERAL_LIVE_BEGINNER, Strings.TEXT_AWARD_GENERAL_LIVE_BEGINNER, Strings.TEXT_AWARDDESC_GENERAL_LIVE), 
			new AwardEntry(GENERAL_LIVE_APPRENTICE, Strings.TEXT_AWARD_GENERAL_LIVE_APPRENTICE, Strings.TEXT_AWARDDESC_GENERAL_LIVE),
			new AwardEntry(GENERAL_LIVE_JOURNEYMAN, Strings.TEXT_AWARD_GENERAL_LIVE_JOURNEYMAN, Strings.TEXT_AWARDDESC_GENERAL_LIVE),
			new AwardEntry(GENERAL_LIVE_EXPERT, Strings.TEXT_AWARD_GENERAL_LIVE_EXPERT, Strings.TEXT_AWARDDESC_GENERAL_LIVE),
			new AwardEntry(GENERAL_LIVE_ADEPT, Strings.TEXT_AWARD_GENERAL_LIVE_ADEPT, Strings.TEXT_AWARDDESC_GENERAL_LIVE),
			new AwardEntry(GENERAL_LIVE_MASTER, Strings.TEXT_AWARD_GENERAL_LIVE_MASTER, Strings.TEXT_AWARDDESC_GENERAL_LIVE), 
			new AwardEntry(GENERAL_LIVE_GRANDMASTER, Strings.TEXT_AWARD_GENERAL_LIVE_GRANDMASTER, Strings.TEXT_AWARDDESC_GENERAL_LIVE),
			new AwardEntry(GENERAL_LIVE_LEGEND, Strings.TEXT_AWARD_GENERAL_LIVE_LEGEND, Strings.TEXT_AWARDDESC_GENERAL_LIVE),
			new AwardEntry(GENERAL_SMELLS_LIKE_VICTORY, Strings.TEXT_AWARD_GENERAL_SMELLS_LIKE_VICTORY, Strings.TEXT_AWARDDESC_GENERAL_SMELLS_LIKE_VICTORY),
			new AwardEntry(GENERAL_ON_A_ROLL, Strings.TEXT_AWARD_GENERAL_ON_A_ROLL, Strings.TEXT_AWARDDESC_GENERAL_ON_A_ROLL),
			new AwardEntry(GENERAL_THERE_MIGHT_BE_CAKE, Strings.TEXT_AWARD_GENERAL_THERE_MIGHT_BE_CAKE, Strings.TEXT_AWARDDESC_GENERAL_THERE_MIGHT_BE_CAKE),
			new AwardEntry(GENERAL_A_SLICE_OF_HEAVEN, Strings.TEXT_AWARD_GENERAL_A_SLICE_OF_HEAVEN, Strings.TEXT_AWARDDESC_GENERAL_A_SLICE_OF_HEAVEN),
			new AwardEntry(GENERAL_THE_CAKE_IS_REAL, Strings.TEXT_AWARD_GENERAL_THE_CAKE_IS_REAL, Strings.TEXT_AWARDDESC_GENERAL_THE_CAKE_IS_REAL),

			new AwardEntry(EUCHRE_NOVICE, Strings.TEXT_AWARD_EUCHRE_NOVICE, Strings.TEXT_AWARDDESC_EUCHRE, 1302),
			new AwardEntry(EUCHRE_BEGINNER, Strings.TEXT_AWARD_EUCHRE_BEGINNER, Strings.TEXT_AWARDDESC_EUCHRE),
			new AwardEntry(EUCHRE_APPRENTICE, Strings.TEXT_AWARD_EUCHRE_APPRENTICE, Strings.TEXT_AWARDDESC_EUCHRE),
			new AwardEntry(EUCHRE_JOURNEYMAN, Strings.TEXT_AWARD_EUCHRE_JOURNEYMAN, Strings.TEXT_AWARDDESC_EUCHRE),
			new AwardEntry(EUCHRE_EXPERT, Strings.TEXT_AWARD_EUCHRE_EXPERT, Strings.TEXT_AWARDDESC_EUCHRE),
			new AwardEntry(EUCHRE_ADEPT, Strings.TEXT_AWARD_EUCHRE_ADEPT, Strings.TEXT_AWARDDESC_EUCHRE),
			new AwardEntry(EUCHRE_MASTER, Strings.TEXT_AWARD_EUCHRE_MASTER, Strings.TEXT_AWARDDESC_EUCHRE),
			new AwardEntry(EUCHRE_GRANDMASTER, Strings.TEXT_AWARD_EUCHRE_GRANDMASTER, Strings.TEXT_AWARDDESC_EUCHRE),
			new AwardEntry(EUCHRE_LEGEND, Strings.TEXT_AWARD_EUCHRE_LEGEND, Strings.TEXT_AWARDDESC_EUCHRE),
			new AwardEntry(EUCHRE_ONE_MAN_ARMY, Strings.TEXT_AWARD_EUCHRE_ONE_MAN_ARMY, Strings.TEXT_AWARDDESC_EUCHRE_ONE_MAN_ARMY),
			new AwardEntry(EUCHRE_EUCHRE, Strings.TEXT_AWARD_EUCHRE_EUCHRE, Strings.TEXT_AWARDDESC_EUCHRE_EUCHRE),
			new AwardEntry(EUCHRE_SUPER_EUCHRE, Strings.TEXT_AWARD_EUCHRE_SUPER_EUCHRE, Strings.TEXT_AWARDDESC_EUCHRE_SUPER_EUCHRE),
			new AwardEntry(EUCHRE_HAIL_TO_THE_KING, Strings.TEXT_AWARD_EUCHRE_HAIL_TO_THE_KING, Strings.TEXT_AWARDDESC_EUCHRE_HAIL_TO_THE_KING),

			new AwardEntry(HEARTS_NOVICE, Strings.TEXT_AWARD_HEARTS_NOVICE, Strings.TEXT_AWARDDESC_HEARTS, 2302),
			new AwardEntry(HEARTS_BEGINNER, Strings.TEXT_AWARD_HEARTS_BEGINNER, Strings.TEXT_AWARDDESC_HEARTS),
			new AwardEntry(HEARTS_APPRENTICE, Strings.TEXT_AWARD_HEARTS_APPRENTICE, Strings.TEXT_AWARDDESC_HEARTS),
			new AwardEntry(HEARTS_JOURNEYMAN, Strings.TEXT_AWARD_HEARTS_JOURNEYMAN, Strings.TEXT_AWARDDESC_HEARTS),
			new AwardEntry(HEARTS_EXPERT, Strings.TEXT_AWARD_HEARTS_EXPERT, Strings.TEXT_AWARDDESC_HEARTS),
			new AwardEntry(HEARTS_ADEPT, Strings.TEXT_AWARD_HEARTS_ADEPT, Strings.TEXT_AWARDDESC_HEARTS),
			new AwardEntry(HEARTS_MASTER, Strings.TEXT_AWARD_HEARTS_MASTER, Strings.TEXT_AWARDDESC_HEARTS),
			new AwardEntry(HEARTS_GRANDMASTER, Strings.TEXT_AWARD_HEARTS_GRANDMASTER, Strings.TEXT_AWARDDESC_HEARTS),
			new AwardEntry(HEARTS_LEGEND, Strings.TEXT_AWARD_HEARTS_LEGEND, Strings.TEXT_AWARDDESC_HEARTS),
			new AwardEntry(HEARTS_SHOOT_THE_MOON, Strings.TEXT_AWARD_HEARTS_SHOOT_THE_MOON, Strings.TEXT_AWARDDESC_HEARTS_SHOOT_THE_MOON),
			new AwardEntry(HEARTS_SHOOT_THE_SUN, Strings.TEXT_AWARD_HEARTS_SHOOT_THE_SUN, Strings.TEXT_AWARDDESC_HEARTS_SHOOT_THE_SUN),
			new AwardEntry(HEARTS_FLAWLESS_VICTORY, Strings.TEXT_AWARD_HEARTS_FLAWLESS_VICTORY, Strings.TEXT_AWARDDESC_HEARTS_FLAWLESS_VICTORY),
			new AwardEntry(HEARTS_STEAMROLLED, Strings.TEXT_AWARD_HEARTS_STEAMROLLED, Strings.TEXT_AWARDDESC_HEARTS_STEAMROLLED),

			new AwardEntry(OHHELL_NOVICE, Strings.TEXT_AWARD_OHHELL_NOVICE, Strings.TEXT_AWARDDESC_OHHELL, 3302),
			new AwardEntry(OHHELL_BEGINNER, Strings.TEXT_AWARD_OHHELL_BEGINNER, Strings.TEXT_AWARDDESC_OHHELL),
			new AwardEntry(OHHELL_APPRENTICE, Strings.TEXT_AWARD_OHHELL_APPRENTICE, Strings.TEXT_AWARDDESC_OHHELL),
			new AwardEntry(OHHELL_JOURNEYMAN, Strings.TEXT_AWARD_OHHELL_JOURNEYMAN, Strings.TEXT_AWARDDESC_OHHELL),
			new AwardEntry(OHHELL_EXPERT, Strings.TEXT_AWARD_OHHELL_EXPERT, Strings.TEXT_AWARDDESC_OHHELL),
			new AwardEntry(OHHELL_ADEPT, Strings.TEXT_AWARD_OHHELL_ADEPT, Strings.TEXT_AWARDDESC_OHHELL),
			new AwardEntry(OHHELL_MASTER, Strings.TEXT_AWARD_OHHELL_MASTER, Strings.TEXT_AWARDDESC_OHHELL),
			new AwardEntry(OHHELL_GRANDMASTER, Strings.TEXT_AWARD_OHHELL_GRANDMASTER, Strings.TEXT_AWARDDESC_OHHELL),
			new AwardEntry(OHHELL_LEGEND, Strings.TEXT_AWARD_OHHELL_LEGEND, Strings.TEXT_AWARDDESC_OHHELL),
			new AwardEntry(OHHELL_LUCKY_GUESS, Strings.TEXT_AWARD_OHHELL_LUCKY_GUESS, Strings.TEXT_AWARDDESC_OHHELL_BID),
			new AwardEntry(OHHELL_GOOD_GUESS, Strings.TEXT_AWARD_OHHELL_GOOD_GUESS, Strings.TEXT_AWARDDESC_OHHELL_BID),
			new AwardEntry(OHHELL_SEER_GUESS, Strings.TEXT_AWARD_OHHELL_SEER_GUESS, Strings.TEXT_AWARDDESC_OHHELL_BID),
			new AwardEntry(OHHELL_PRECOGNITIVE_GUESS, Strings.TEXT_AWARD_OHHELL_PRECOGNITIVE_GUESS, Strings.TEXT_AWARDDESC_OHHELL_BID),
			new AwardEntry(OHHELL_GOT_ALL, Strings.TEXT_AWARD_OHHELL_GOT_ALL, Strings.TEXT_AWARDDESC_OHHELL_GOT_ALL),
			new AwardEntry(OHHELL_BID_TWO_SUCCESS, Strings.TEXT_AWARD_OHHELL_TWO_SUCCESS, Strings.TEXT_AWARDDESC_OHHELL_TWO_SUCCESS),
			new AwardEntry(OHHELL_BID_SIX_SUCCESS, Strings.TEXT_AWARD_OHHELL_SIX_SUCCESS, Strings.TEXT_AWARDDESC_OHHELL_SIX_SUCCESS),

			new AwardEntry(SPADES_NOVICE, Strings.TEXT_AWARD_SPADES_NOVICE, Strings.TEXT_AWARDDESC_SPADES, 4302),
			new AwardEntry(SPADES_BEGINNER, Strings.TEXT_AWARD_SPADES_BEGINNER, Strings.TEXT_AWARDDESC_SPADES),
			new AwardEntry(SPADES_APPRENTICE, Strings.TEXT_AWARD_SPADES_APPRENTICE, Strings.TEXT_AWARDDESC_SPADES),
			new AwardEntry(SPADES_JOURNEYMAN, Strings.TEXT_AWARD_SPADES_JOURNEYMAN, Strings.TEXT_AWARDDESC_SPADES),
			new AwardEntry(SPADES_EXPERT, Strings.TEXT_AWARD_SPADES_EXPERT, Strings.TEXT_AWARDDESC_SPADES),
			new AwardEntry(SPADES_ADEPT, Strings.TEXT_AWARD_SPADES_ADEPT, Strings.TEXT_AWARDDESC_SPADES),
			new AwardEntry(SPADES_MASTER, Strings.TEXT_AWARD_SPADES_MASTER, Strings.TEXT_AWARDDESC_SPADES),
			new AwardEntry(SPADES_GRANDMASTER, Strings.TEXT_AWARD_SPADES_GRANDMASTER, Strings.TEXT_AWARDDESC_SPADES),
			new AwardEntry(SPADES_LEGEND, Strings.TEXT_AWARD_SPADES_LEGEND, Strings.TEXT_AWARDDESC_SPADES),
			new AwardEntry(SPADES_DOUBLE_NIL, Strings.TEXT_AWARD_SPADES_DOUBLE_NIL, Strings.TEXT_AWARDDESC_SPADES_DOUBLE_NIL),
			new AwardEntry(SPADES_DOUBLE_BLIND_NIL, Strings.TEXT_AWARD_SPADES_DOUBLE_BLIND_NIL, Strings.TEXT_AWARDDESC_SPADES_DOUBLE_BLIND_NIL),
			new AwardEntry(SPADES_SHOOT_THE_MOON, Strings.TEXT_AWARD_SPADES_SHOOT_THE_MOON, Strings.TEXT_AWARDDESC_SPADES_SHOOT_THE_MOON),
			new AwardEntry(SPADES_BLIND_SHOOT_THE_MOON, Strings.TEXT_AWARD_SPADES_BLIND_SHOOT_THE_MOON, Strings.TEXT_AWARDDESC_SPADES_BLIND_SHOOT_THE_MOON),
			new AwardEntry(SPADES_SANDBAGGED, Strings.TEXT_AWARD_SPADES_SANDBAGGED, Strings.TEXT_AWARDDESC_SPADES_SANDBAGGED, 4404),

			new AwardEntry(WHISTKNOCKOUT_NOVICE, Strings.TEXT_AWARD_WHISTKNOCKOUT_NOVICE, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT, 5302),
			new AwardEntry(WHISTKNOCKOUT_BEGINNER, Strings.TEXT_AWARD_WHISTKNOCKOUT_BEGINNER, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT),
			new AwardEntry(WHISTKNOCKOUT_APPRENTICE, Strings.TEXT_AWARD_WHISTKNOCKOUT_APPRENTICE, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT),
			new AwardEntry(WHISTKNOCKOUT_JOURNEYMAN, Strings.TEXT_AWARD_WHISTKNOCKOUT_JOURNEYMAN, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT),
			new AwardEntry(WHISTKNOCKOUT_EXPERT, Strings.TEXT_AWARD_WHISTKNOCKOUT_EXPERT, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT),
			new AwardEntry(WHISTKNOCKOUT_ADEPT, Strings.TEXT_AWARD_WHISTKNOCKOUT_ADEPT, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT),
			new AwardEntry(WHISTKNOCKOUT_MASTER, Strings.TEXT_AWARD_WHISTKNOCKOUT_MASTER, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT),
			new AwardEntry(WHISTKNOCKOUT_GRANDMASTER, Strings.TEXT_AWARD_WHISTKNOCKOUT_GRANDMASTER, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT),
			new AwardEntry(WHISTKNOCKOUT_LEGEND, Strings.TEXT_AWARD_WHISTKNOCKOUT_LEGEND, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT),
			new AwardEntry(WHISTKNOCKOUT_DOGSLIFE, Strings.TEXT_AWARD_WHISTKNOCKOUT_DOGSLIFE, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT_DOGSLIFE),
			new AwardEntry(WHISTKNOCKOUT_GOODSTART, Strings.TEXT_AWARD_WHISTKNOCKOUT_GOODSTART, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT_GOODSTART),
			new AwardEntry(WHISTKNOCKOUT_KEEPKNOCKING, Strings.TEXT_AWARD_WHISTKNOCKOUT_KEEPKNOCKING, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT_KEEPKNOCKING),
			new AwardEntry(WHISTKNOCKOUT_KOMASTER, Strings.TEXT_AWARD_WHISTKNOCKOUT_KOMASTER, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT_KOMASTER),
			new AwardEntry(WHISTKNOCKOUT_KISHORT, Strings.TEXT_AWARD_WHISTKNOCKOUT_KISHORT, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT_KISHORT),
			new AwardEntry(WHISTKNOCKOUT_LONGDRAG, Strings.TEXT_AWARD_WHISTKNOCKOUT_LONGDRAG, Strings.TEXT_AWARDDESC_WHISTKNOCKOUT_LONGDRAG),

			new AwardEntry(WHISTROMANIAN_NOVICE, Strings.TEXT_AWARD_WHISTROMANIAN_NOVICE, Strings.TEXT_AWARDDESC_WHISTROMANIAN, 6302),
			new AwardEntry(WHISTROMANIAN_BEGINNER, Strings.TEXT_AWARD_WHISTROMANIAN_BEGINNER, Strings.TEXT_AWARDDESC_WHISTROMANIAN),
			new AwardEntry(WHISTROMANIAN_APPRENTICE, Strings.TEXT_AWARD_WHISTROMANIAN_APPRENTICE, Strings.TEXT_AWARDDESC_WHISTROMANIAN),
			new AwardEntry(WHISTROMANIAN_JOURNEYMAN, Strings.TEXT_AWARD_WHISTROMANIAN_JOURNEYMAN, Strings.TEXT_AWARDDESC_WHISTROMANIAN),
			new AwardEntry(WHISTROMANIAN_EXPERT, Strings.TEXT_AWARD_WHISTROMANIAN_EXPERT, Strings.TEXT_AWARDDESC_WHISTROMANIAN),
			new AwardEntry(WHISTROMANIAN_ADEPT, Strings.TEXT_AWARD_WHISTROMANIAN_ADEPT, Strings.TEXT_AWARDDESC_WHISTROMANIAN),
			new AwardEntry(WHISTROMANIAN_MASTER, Strings.TEXT_AWARD_WHISTROMANIAN_MASTER, Strings.TEXT_AWARDDESC_WHISTROMANIAN),
			new AwardEntry(WHISTROMANIAN_GRANDMASTER, Strings.TEXT_AWARD_WHISTROMANIAN_GRANDMASTER, Strings.TEXT_AWARDDESC_WHISTROMANIAN),
			new AwardEntry(WHISTROMANIAN_LEGEND, Strings.TEXT_AWARD_WHISTROMANIAN_LEGEND, Strings.TEXT_AWARDDESC_WHISTROMANIAN),
			new AwardEntry(WHISTROMANIAN_LUCKY_GUESS, Strings.TEXT_AWARD_WHISTROMANIAN_LUCKY_GUESS, Strings.TEXT_AWARDDESC_WHISTROMANIAN_BID),
			new AwardEntry(WHISTROMANIAN_GOOD_GUESS, Strings.TEXT_AWARD_WHISTROMANIAN_GOOD_GUESS, Strings.TEXT_AWARDDESC_WHISTROMANIAN_BID),
			new AwardEntry(WHISTROMANIAN_SEER_GUESS, Strings.TEXT_AWARD_WHISTROMANIAN_SEER_GUESS, Strings.TEXT_AWARDDESC_WHISTROMANIAN_BID),
			new AwardEntry(WHISTROMANIAN_PRECOGNITIVE_GUESS, Strings.TEXT_AWARD_WHISTROMANIAN_PRECOGNITIVE_GUESS, Strings.TEXT_AWARDDESC_WHISTROMANIAN_BID),
			new AwardEntry(WHISTROMANIAN_GOT_ALL, Strings.TEXT_AWARD_WHISTROMANIAN_GOT_ALL, Strings.TEXT_AWARDDESC_WHISTROMANIAN_GOT_ALL)
		};

		// ================================

		public static AwardEntry[] Awards { get { return g_awards; } }

    }
}
