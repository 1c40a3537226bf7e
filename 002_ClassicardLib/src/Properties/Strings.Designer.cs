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
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ClassicardLib.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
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
            get { return ResourceManager.GetString("AWARD_NOT_UNLOCKED", resourceCulture); }
        }
        public static string AWARD_UNLOCKED
        {
            get { return ResourceManager.GetString("AWARD_UNLOCKED", resourceCulture); }
        }
        public static string AWARD_UNLOCKED_NET
        {
            get { return ResourceManager.GetString("AWARD_UNLOCKED_NET", resourceCulture); }
        }
        public static string DESC_HR_JACK_OF_DIAMONDS_0
        {
            get { return ResourceManager.GetString("DESC_HR_JACK_OF_DIAMONDS_0", resourceCulture); }
        }
        public static string DESC_HR_JACK_OF_DIAMONDS_1
        {
            get { return ResourceManager.GetString("DESC_HR_JACK_OF_DIAMONDS_1", resourceCulture); }
        }
        public static string DESC_HR_JACK_OF_DIAMONDS_2
        {
            get { return ResourceManager.GetString("DESC_HR_JACK_OF_DIAMONDS_2", resourceCulture); }
        }
        public static string DESC_HR_JACK_OF_SPADES_0
        {
            get { return ResourceManager.GetString("DESC_HR_JACK_OF_SPADES_0", resourceCulture); }
        }
        public static string DESC_HR_JACK_OF_SPADES_1
        {
            get { return ResourceManager.GetString("DESC_HR_JACK_OF_SPADES_1", resourceCulture); }
        }
        public static string DESC_HR_TEAMS_0
        {
            get { return ResourceManager.GetString("DESC_HR_TEAMS_0", resourceCulture); }
        }
        public static string DESC_HR_TEAMS_1
        {
            get { return ResourceManager.GetString("DESC_HR_TEAMS_1", resourceCulture); }
        }
        public static string DESC_HR_TEAMS_2
        {
            get { return ResourceManager.GetString("DESC_HR_TEAMS_2", resourceCulture); }
        }
        public static string TEXT_AFK
        {
            get { return ResourceManager.GetString("TEXT_AFK", resourceCulture); }
        }
        public static string TEXT_ANY
        {
            get { return ResourceManager.GetString("TEXT_ANY", resourceCulture); }
        }
        public static string TEXT_AVAILABLESESSIONS
        {
            get { return ResourceManager.GetString("TEXT_AVAILABLESESSIONS", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_ADEPT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_ADEPT", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_APPRENTICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_APPRENTICE", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_BEGINNER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_BEGINNER", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_EUCHRE", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_EXPERT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_EXPERT", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_GRANDMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_GRANDMASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_HAIL_TO_THE_KING
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_HAIL_TO_THE_KING", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_JOURNEYMAN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_JOURNEYMAN", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_LEGEND
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_LEGEND", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_MASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_MASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_NOVICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_NOVICE", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_ONE_MAN_ARMY
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_ONE_MAN_ARMY", resourceCulture); }
        }
        public static string TEXT_AWARD_EUCHRE_SUPER_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_EUCHRE_SUPER_EUCHRE", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_A_SLICE_OF_HEAVEN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_A_SLICE_OF_HEAVEN", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_ADEPT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_ADEPT", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_APPRENTICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_APPRENTICE", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_BEGINNER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_BEGINNER", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_EXPERT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_EXPERT", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_GRANDMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_GRANDMASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_JOURNEYMAN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_JOURNEYMAN", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_LEGEND
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_LEGEND", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_MASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_MASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_LIVE_NOVICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_LIVE_NOVICE", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_ON_A_ROLL
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_ON_A_ROLL", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_SMELLS_LIKE_VICTORY
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_SMELLS_LIKE_VICTORY", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_THE_CAKE_IS_REAL
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_THE_CAKE_IS_REAL", resourceCulture); }
        }
        public static string TEXT_AWARD_GENERAL_THERE_MIGHT_BE_CAKE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_GENERAL_THERE_MIGHT_BE_CAKE", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_ADEPT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_ADEPT", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_APPRENTICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_APPRENTICE", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_BEGINNER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_BEGINNER", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_EXPERT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_EXPERT", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_FLAWLESS_VICTORY
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_FLAWLESS_VICTORY", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_GRANDMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_GRANDMASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_JOURNEYMAN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_JOURNEYMAN", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_LEGEND
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_LEGEND", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_MASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_MASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_NOVICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_NOVICE", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_SHOOT_THE_MOON
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_SHOOT_THE_MOON", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_SHOOT_THE_SUN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_SHOOT_THE_SUN", resourceCulture); }
        }
        public static string TEXT_AWARD_HEARTS_STEAMROLLED
        {
            get { return ResourceManager.GetString("TEXT_AWARD_HEARTS_STEAMROLLED", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_ADEPT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_ADEPT", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_APPRENTICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_APPRENTICE", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_BEGINNER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_BEGINNER", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_BIG_WIN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_BIG_WIN", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_BIG_WIN_DESC
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_BIG_WIN_DESC", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_EXPERT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_EXPERT", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_GOOD_GUESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_GOOD_GUESS", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_GOT_ALL
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_GOT_ALL", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_GRANDMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_GRANDMASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_JOURNEYMAN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_JOURNEYMAN", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_LEGEND
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_LEGEND", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_LUCKY_GUESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_LUCKY_GUESS", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_MASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_MASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_NOVICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_NOVICE", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_PRECOGNITIVE_GUESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_PRECOGNITIVE_GUESS", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_SEER_GUESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_SEER_GUESS", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_SIX_SUCCESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_SIX_SUCCESS", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_TWO_SUCCESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_TWO_SUCCESS", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_WINNER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_WINNER", resourceCulture); }
        }
        public static string TEXT_AWARD_OHHELL_WINNER_DESC
        {
            get { return ResourceManager.GetString("TEXT_AWARD_OHHELL_WINNER_DESC", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_ADEPT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_ADEPT", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_APPRENTICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_APPRENTICE", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_BEGINNER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_BEGINNER", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_BLIND_SHOOT_THE_MOON
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_BLIND_SHOOT_THE_MOON", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_DOUBLE_BLIND_NIL
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_DOUBLE_BLIND_NIL", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_DOUBLE_NIL
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_DOUBLE_NIL", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_EXPERT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_EXPERT", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_GRANDMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_GRANDMASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_JOURNEYMAN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_JOURNEYMAN", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_LEGEND
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_LEGEND", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_MASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_MASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_NOVICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_NOVICE", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_SANDBAGGED
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_SANDBAGGED", resourceCulture); }
        }
        public static string TEXT_AWARD_SPADES_SHOOT_THE_MOON
        {
            get { return ResourceManager.GetString("TEXT_AWARD_SPADES_SHOOT_THE_MOON", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_ADEPT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_ADEPT", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_APPRENTICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_APPRENTICE", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_BEGINNER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_BEGINNER", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_DOGSLIFE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_DOGSLIFE", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_EXPERT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_EXPERT", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_GOODSTART
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_GOODSTART", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_GRANDMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_GRANDMASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_JOURNEYMAN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_JOURNEYMAN", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_KEEPKNOCKING
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_KEEPKNOCKING", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_KISHORT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_KISHORT", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_KOMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_KOMASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_LEGEND
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_LEGEND", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_LONGDRAG
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_LONGDRAG", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_MASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_MASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTKNOCKOUT_NOVICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTKNOCKOUT_NOVICE", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_ADEPT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_ADEPT", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_APPRENTICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_APPRENTICE", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_BEGINNER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_BEGINNER", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_EXPERT
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_EXPERT", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_GOOD_GUESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_GOOD_GUESS", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_GOT_ALL
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_GOT_ALL", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_GRANDMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_GRANDMASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_JOURNEYMAN
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_JOURNEYMAN", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_LEGEND
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_LEGEND", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_LUCKY_GUESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_LUCKY_GUESS", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_MASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_MASTER", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_NOVICE
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_NOVICE", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_PRECOGNITIVE_GUESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_PRECOGNITIVE_GUESS", resourceCulture); }
        }
        public static string TEXT_AWARD_WHISTROMANIAN_SEER_GUESS
        {
            get { return ResourceManager.GetString("TEXT_AWARD_WHISTROMANIAN_SEER_GUESS", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_EUCHRE", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_EUCHRE_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_EUCHRE_EUCHRE", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_EUCHRE_HAIL_TO_THE_KING
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_EUCHRE_HAIL_TO_THE_KING", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_EUCHRE_ONE_MAN_ARMY
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_EUCHRE_ONE_MAN_ARMY", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_EUCHRE_SUPER_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_EUCHRE_SUPER_EUCHRE", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_GENERAL_A_SLICE_OF_HEAVEN
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_GENERAL_A_SLICE_OF_HEAVEN", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_GENERAL_LIVE
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_GENERAL_LIVE", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_GENERAL_ON_A_ROLL
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_GENERAL_ON_A_ROLL", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_GENERAL_SMELLS_LIKE_VICTORY
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_GENERAL_SMELLS_LIKE_VICTORY", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_GENERAL_THE_CAKE_IS_REAL
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_GENERAL_THE_CAKE_IS_REAL", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_GENERAL_THERE_MIGHT_BE_CAKE
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_GENERAL_THERE_MIGHT_BE_CAKE", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_HEARTS
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_HEARTS", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_HEARTS_FLAWLESS_VICTORY
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_HEARTS_FLAWLESS_VICTORY", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_HEARTS_SHOOT_THE_MOON
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_HEARTS_SHOOT_THE_MOON", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_HEARTS_SHOOT_THE_SUN
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_HEARTS_SHOOT_THE_SUN", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_HEARTS_STEAMROLLED
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_HEARTS_STEAMROLLED", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_OHHELL
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_OHHELL", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_OHHELL_BID
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_OHHELL_BID", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_OHHELL_GOT_ALL
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_OHHELL_GOT_ALL", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_OHHELL_SIX_SUCCESS
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_OHHELL_SIX_SUCCESS", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_OHHELL_TWO_SUCCESS
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_OHHELL_TWO_SUCCESS", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_SPADES
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_SPADES", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_SPADES_BLIND_SHOOT_THE_MOON
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_SPADES_BLIND_SHOOT_THE_MOON", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_SPADES_DOUBLE_BLIND_NIL
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_SPADES_DOUBLE_BLIND_NIL", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_SPADES_DOUBLE_NIL
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_SPADES_DOUBLE_NIL", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_SPADES_SANDBAGGED
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_SPADES_SANDBAGGED", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_SPADES_SHOOT_THE_MOON
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_SPADES_SHOOT_THE_MOON", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTKNOCKOUT", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_DOGSLIFE
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTKNOCKOUT_DOGSLIFE", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_GOODSTART
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTKNOCKOUT_GOODSTART", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_KEEPKNOCKING
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTKNOCKOUT_KEEPKNOCKING", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_KISHORT
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTKNOCKOUT_KISHORT", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_KOMASTER
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTKNOCKOUT_KOMASTER", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTKNOCKOUT_LONGDRAG
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTKNOCKOUT_LONGDRAG", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTROMANIAN
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTROMANIAN", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTROMANIAN_BID
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTROMANIAN_BID", resourceCulture); }
        }
        public static string TEXT_AWARDDESC_WHISTROMANIAN_GOT_ALL
        {
            get { return ResourceManager.GetString("TEXT_AWARDDESC_WHISTROMANIAN_GOT_ALL", resourceCulture); }
        }
        public static string TEXT_AWARDS
        {
            get { return ResourceManager.GetString("TEXT_AWARDS", resourceCulture); }
        }
        public static string TEXT_AWARDS_CAPTION
        {
            get { return ResourceManager.GetString("TEXT_AWARDS_CAPTION", resourceCulture); }
        }
        public static string TEXT_BACK
        {
            get { return ResourceManager.GetString("TEXT_BACK", resourceCulture); }
        }
        public static string TEXT_BG_BLUE
        {
            get { return ResourceManager.GetString("TEXT_BG_BLUE", resourceCulture); }
        }
        public static string TEXT_BG_CITYNIGHTS
        {
            get { return ResourceManager.GetString("TEXT_BG_CITYNIGHTS", resourceCulture); }
        }
        public static string TEXT_BG_COVER
        {
            get { return ResourceManager.GetString("TEXT_BG_COVER", resourceCulture); }
        }
        public static string TEXT_BG_DEFAULT
        {
            get { return ResourceManager.GetString("TEXT_BG_DEFAULT", resourceCulture); }
        }
        public static string TEXT_BG_KOREAN
        {
            get { return ResourceManager.GetString("TEXT_BG_KOREAN", resourceCulture); }
        }
        public static string TEXT_BG_WOODEN
        {
            get { return ResourceManager.GetString("TEXT_BG_WOODEN", resourceCulture); }
        }
        public static string TEXT_BGFOUR
        {
            get { return ResourceManager.GetString("TEXT_BGFOUR", resourceCulture); }
        }
        public static string TEXT_BGONE
        {
            get { return ResourceManager.GetString("TEXT_BGONE", resourceCulture); }
        }
        public static string TEXT_BGTHREE
        {
            get { return ResourceManager.GetString("TEXT_BGTHREE", resourceCulture); }
        }
        public static string TEXT_BGTWO
        {
            get { return ResourceManager.GetString("TEXT_BGTWO", resourceCulture); }
        }
        public static string TEXT_BID_ACCEPT
        {
            get { return ResourceManager.GetString("TEXT_BID_ACCEPT", resourceCulture); }
        }
        public static string TEXT_BID_CHUCK
        {
            get { return ResourceManager.GetString("TEXT_BID_CHUCK", resourceCulture); }
        }
        public static string TEXT_BID_CLUBS
        {
            get { return ResourceManager.GetString("TEXT_BID_CLUBS", resourceCulture); }
        }
        public static string TEXT_BID_DIAMONDS
        {
            get { return ResourceManager.GetString("TEXT_BID_DIAMONDS", resourceCulture); }
        }
        public static string TEXT_BID_EIGHT
        {
            get { return ResourceManager.GetString("TEXT_BID_EIGHT", resourceCulture); }
        }
        public static string TEXT_BID_ELEVEN
        {
            get { return ResourceManager.GetString("TEXT_BID_ELEVEN", resourceCulture); }
        }
        public static string TEXT_BID_FIVE
        {
            get { return ResourceManager.GetString("TEXT_BID_FIVE", resourceCulture); }
        }
        public static string TEXT_BID_FOUR
        {
            get { return ResourceManager.GetString("TEXT_BID_FOUR", resourceCulture); }
        }
        public static string TEXT_BID_GO_ALONE
        {
            get { return ResourceManager.GetString("TEXT_BID_GO_ALONE", resourceCulture); }
        }
        public static string TEXT_BID_HEARTS
        {
            get { return ResourceManager.GetString("TEXT_BID_HEARTS", resourceCulture); }
        }
        public static string TEXT_BID_NIL
        {
            get { return ResourceManager.GetString("TEXT_BID_NIL", resourceCulture); }
        }
        public static string TEXT_BID_NINE
        {
            get { return ResourceManager.GetString("TEXT_BID_NINE", resourceCulture); }
        }
        public static string TEXT_BID_NONE
        {
            get { return ResourceManager.GetString("TEXT_BID_NONE", resourceCulture); }
        }
        public static string TEXT_BID_ONE
        {
            get { return ResourceManager.GetString("TEXT_BID_ONE", resourceCulture); }
        }
        public static string TEXT_BID_PASS
        {
            get { return ResourceManager.GetString("TEXT_BID_PASS", resourceCulture); }
        }
        public static string TEXT_BID_SEVEN
        {
            get { return ResourceManager.GetString("TEXT_BID_SEVEN", resourceCulture); }
        }
        public static string TEXT_BID_SHOW_CARDS
        {
            get { return ResourceManager.GetString("TEXT_BID_SHOW_CARDS", resourceCulture); }
        }
        public static string TEXT_BID_SIX
        {
            get { return ResourceManager.GetString("TEXT_BID_SIX", resourceCulture); }
        }
        public static string TEXT_BID_SPADES
        {
            get { return ResourceManager.GetString("TEXT_BID_SPADES", resourceCulture); }
        }
        public static string TEXT_BID_TEN
        {
            get { return ResourceManager.GetString("TEXT_BID_TEN", resourceCulture); }
        }
        public static string TEXT_BID_THIRTEEN
        {
            get { return ResourceManager.GetString("TEXT_BID_THIRTEEN", resourceCulture); }
        }
        public static string TEXT_BID_THREE
        {
            get { return ResourceManager.GetString("TEXT_BID_THREE", resourceCulture); }
        }
        public static string TEXT_BID_TWELVE
        {
            get { return ResourceManager.GetString("TEXT_BID_TWELVE", resourceCulture); }
        }
        public static string TEXT_BID_TWO
        {
            get { return ResourceManager.GetString("TEXT_BID_TWO", resourceCulture); }
        }
        public static string TEXT_BID_ZERO
        {
            get { return ResourceManager.GetString("TEXT_BID_ZERO", resourceCulture); }
        }
        public static string TEXT_BLIND_BID
        {
            get { return ResourceManager.GetString("TEXT_BLIND_BID", resourceCulture); }
        }
        public static string TEXT_BLINDBID
        {
            get { return ResourceManager.GetString("TEXT_BLINDBID", resourceCulture); }
        }
        public static string TEXT_BUYNOW
        {
            get { return ResourceManager.GetString("TEXT_BUYNOW", resourceCulture); }
        }
        public static string TEXT_CARD_234567
        {
            get { return ResourceManager.GetString("TEXT_CARD_234567", resourceCulture); }
        }
        public static string TEXT_CARD_23456789
        {
            get { return ResourceManager.GetString("TEXT_CARD_23456789", resourceCulture); }
        }
        public static string TEXT_CARD_345
        {
            get { return ResourceManager.GetString("TEXT_CARD_345", resourceCulture); }
        }
        public static string TEXT_CARDAZTEC
        {
            get { return ResourceManager.GetString("TEXT_CARDAZTEC", resourceCulture); }
        }
        public static string TEXT_CARDBIG
        {
            get { return ResourceManager.GetString("TEXT_CARDBIG", resourceCulture); }
        }
        public static string TEXT_CARDBLUE
        {
            get { return ResourceManager.GetString("TEXT_CARDBLUE", resourceCulture); }
        }
        public static string TEXT_CARDBROWN
        {
            get { return ResourceManager.GetString("TEXT_CARDBROWN", resourceCulture); }
        }
        public static string TEXT_CARDCIRCLE
        {
            get { return ResourceManager.GetString("TEXT_CARDCIRCLE", resourceCulture); }
        }
        public static string TEXT_CARDCLASSIC
        {
            get { return ResourceManager.GetString("TEXT_CARDCLASSIC", resourceCulture); }
        }
        public static string TEXT_CARDDOTTED
        {
            get { return ResourceManager.GetString("TEXT_CARDDOTTED", resourceCulture); }
        }
        public static string TEXT_CARDFIRE
        {
            get { return ResourceManager.GetString("TEXT_CARDFIRE", resourceCulture); }
        }
        public static string TEXT_CARDGREEN
        {
            get { return ResourceManager.GetString("TEXT_CARDGREEN", resourceCulture); }
        }
        public static string TEXT_CARDMODERN
        {
            get { return ResourceManager.GetString("TEXT_CARDMODERN", resourceCulture); }
        }
        public static string TEXT_CARDNORMAL
        {
            get { return ResourceManager.GetString("TEXT_CARDNORMAL", resourceCulture); }
        }
        public static string TEXT_CARDORANGE
        {
            get { return ResourceManager.GetString("TEXT_CARDORANGE", resourceCulture); }
        }
        public static string TEXT_CARDPINGVIN
        {
            get { return ResourceManager.GetString("TEXT_CARDPINGVIN", resourceCulture); }
        }
        public static string TEXT_CARDRED
        {
            get { return ResourceManager.GetString("TEXT_CARDRED", resourceCulture); }
        }
        public static string TEXT_CARDSTONE
        {
            get { return ResourceManager.GetString("TEXT_CARDSTONE", resourceCulture); }
        }
        public static string TEXT_CHANGE_SEAT
        {
            get { return ResourceManager.GetString("TEXT_CHANGE_SEAT", resourceCulture); }
        }
        public static string TEXT_CLASSICARD
        {
            get { return ResourceManager.GetString("TEXT_CLASSICARD", resourceCulture); }
        }
        public static string TEXT_CONTINUE_GAME
        {
            get { return ResourceManager.GetString("TEXT_CONTINUE_GAME", resourceCulture); }
        }
        public static string TEXT_CONTROL_EXIT_GAME
        {
            get { return ResourceManager.GetString("TEXT_CONTROL_EXIT_GAME", resourceCulture); }
        }
        public static string TEXT_CONTROL_LEFTRIGHT_FOR_SELECTING_CARD
        {
            get { return ResourceManager.GetString("TEXT_CONTROL_LEFTRIGHT_FOR_SELECTING_CARD", resourceCulture); }
        }
        public static string TEXT_CONTROL_PAUSE
        {
            get { return ResourceManager.GetString("TEXT_CONTROL_PAUSE", resourceCulture); }
        }
        public static string TEXT_CONTROL_PLAYER_MENU
        {
            get { return ResourceManager.GetString("TEXT_CONTROL_PLAYER_MENU", resourceCulture); }
        }
        public static string TEXT_CONTROL_SELECT_CARD
        {
            get { return ResourceManager.GetString("TEXT_CONTROL_SELECT_CARD", resourceCulture); }
        }
        public static string TEXT_CONTROL_SHOW_SCORE
        {
            get { return ResourceManager.GetString("TEXT_CONTROL_SHOW_SCORE", resourceCulture); }
        }
        public static string TEXT_CONTROL_ZOOM
        {
            get { return ResourceManager.GetString("TEXT_CONTROL_ZOOM", resourceCulture); }
        }
        public static string TEXT_CONTROLS
        {
            get { return ResourceManager.GetString("TEXT_CONTROLS", resourceCulture); }
        }
        public static string TEXT_CREATEGAME
        {
            get { return ResourceManager.GetString("TEXT_CREATEGAME", resourceCulture); }
        }
        public static string TEXT_CREATESERVER
        {
            get { return ResourceManager.GetString("TEXT_CREATESERVER", resourceCulture); }
        }
        public static string TEXT_CREDITS
        {
            get { return ResourceManager.GetString("TEXT_CREDITS", resourceCulture); }
        }
        public static string TEXT_CREDITS_TEXT
        {
            get { return ResourceManager.GetString("TEXT_CREDITS_TEXT", resourceCulture); }
        }
        public static string TEXT_CUSTOMMATCH
        {
            get { return ResourceManager.GetString("TEXT_CUSTOMMATCH", resourceCulture); }
        }
        public static string TEXT_DEFAULT
        {
            get { return ResourceManager.GetString("TEXT_DEFAULT", resourceCulture); }
        }
        public static string TEXT_DISCARD_MULTIPLE_CARDS
        {
            get { return ResourceManager.GetString("TEXT_DISCARD_MULTIPLE_CARDS", resourceCulture); }
        }
        public static string TEXT_DISCARD_RANGE_MULTIPLE_CARDS
        {
            get { return ResourceManager.GetString("TEXT_DISCARD_RANGE_MULTIPLE_CARDS", resourceCulture); }
        }
        public static string TEXT_DISCARD_SINGLE_CARD
        {
            get { return ResourceManager.GetString("TEXT_DISCARD_SINGLE_CARD", resourceCulture); }
        }
        public static string TEXT_DISCARD_UPTO_MULTIPLE_CARDS
        {
            get { return ResourceManager.GetString("TEXT_DISCARD_UPTO_MULTIPLE_CARDS", resourceCulture); }
        }
        public static string TEXT_DISCARD_UPTO_SINGLE_CARD
        {
            get { return ResourceManager.GetString("TEXT_DISCARD_UPTO_SINGLE_CARD", resourceCulture); }
        }
        public static string TEXT_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_EUCHRE", resourceCulture); }
        }
        public static string TEXT_EUCHRE_MAKERS_OTHER_TEAM
        {
            get { return ResourceManager.GetString("TEXT_EUCHRE_MAKERS_OTHER_TEAM", resourceCulture); }
        }
        public static string TEXT_EUCHRE_MAKERS_THIS_TEAM
        {
            get { return ResourceManager.GetString("TEXT_EUCHRE_MAKERS_THIS_TEAM", resourceCulture); }
        }
        public static string TEXT_EUCHRE_YOU_MAKERS
        {
            get { return ResourceManager.GetString("TEXT_EUCHRE_YOU_MAKERS", resourceCulture); }
        }
        public static string TEXT_EUCHRERULES
        {
            get { return ResourceManager.GetString("TEXT_EUCHRERULES", resourceCulture); }
        }
        public static string TEXT_EUCHRERULES_TEXT
        {
            get { return ResourceManager.GetString("TEXT_EUCHRERULES_TEXT", resourceCulture); }
        }
        public static string TEXT_EXIT
        {
            get { return ResourceManager.GetString("TEXT_EXIT", resourceCulture); }
        }
        public static string TEXT_EXIT_MSG1
        {
            get { return ResourceManager.GetString("TEXT_EXIT_MSG1", resourceCulture); }
        }
        public static string TEXT_EXIT_MSG2
        {
            get { return ResourceManager.GetString("TEXT_EXIT_MSG2", resourceCulture); }
        }
        public static string TEXT_EXIT_MSG3
        {
            get { return ResourceManager.GetString("TEXT_EXIT_MSG3", resourceCulture); }
        }
        public static string TEXT_EXITGAME
        {
            get { return ResourceManager.GetString("TEXT_EXITGAME", resourceCulture); }
        }
        public static string TEXT_FINAL_SCORE
        {
            get { return ResourceManager.GetString("TEXT_FINAL_SCORE", resourceCulture); }
        }
        public static string TEXT_FINDFAILED
        {
            get { return ResourceManager.GetString("TEXT_FINDFAILED", resourceCulture); }
        }
        public static string TEXT_FINDFAILEDCAPTION
        {
            get { return ResourceManager.GetString("TEXT_FINDFAILEDCAPTION", resourceCulture); }
        }
        public static string TEXT_FRAME_TYPE
        {
            get { return ResourceManager.GetString("TEXT_FRAME_TYPE", resourceCulture); }
        }
        public static string TEXT_FRAME_TYPE_DARK
        {
            get { return ResourceManager.GetString("TEXT_FRAME_TYPE_DARK", resourceCulture); }
        }
        public static string TEXT_FRAME_TYPE_FULL
        {
            get { return ResourceManager.GetString("TEXT_FRAME_TYPE_FULL", resourceCulture); }
        }
        public static string TEXT_FRAME_TYPE_HALF
        {
            get { return ResourceManager.GetString("TEXT_FRAME_TYPE_HALF", resourceCulture); }
        }
        public static string TEXT_FRAME_TYPE_LIGHT
        {
            get { return ResourceManager.GetString("TEXT_FRAME_TYPE_LIGHT", resourceCulture); }
        }
        public static string TEXT_FRAME_TYPE_OFF
        {
            get { return ResourceManager.GetString("TEXT_FRAME_TYPE_OFF", resourceCulture); }
        }
        public static string TEXT_GAMERJOINED
        {
            get { return ResourceManager.GetString("TEXT_GAMERJOINED", resourceCulture); }
        }
        public static string TEXT_GAMERLEFT
        {
            get { return ResourceManager.GetString("TEXT_GAMERLEFT", resourceCulture); }
        }
        public static string TEXT_GAMETYPE
        {
            get { return ResourceManager.GetString("TEXT_GAMETYPE", resourceCulture); }
        }
        public static string TEXT_HEARTS
        {
            get { return ResourceManager.GetString("TEXT_HEARTS", resourceCulture); }
        }
        public static string TEXT_HEARTSRULES
        {
            get { return ResourceManager.GetString("TEXT_HEARTSRULES", resourceCulture); }
        }
        public static string TEXT_HEARTSRULES_TEXT
        {
            get { return ResourceManager.GetString("TEXT_HEARTSRULES_TEXT", resourceCulture); }
        }
        public static string TEXT_HOUSE_RULES
        {
            get { return ResourceManager.GetString("TEXT_HOUSE_RULES", resourceCulture); }
        }
        public static string TEXT_HOUSE_RULES_CAPTION
        {
            get { return ResourceManager.GetString("TEXT_HOUSE_RULES_CAPTION", resourceCulture); }
        }
        public static string TEXT_HOUSE_RULES_CAPTION2
        {
            get { return ResourceManager.GetString("TEXT_HOUSE_RULES_CAPTION2", resourceCulture); }
        }
        public static string TEXT_HOUSERULES
        {
            get { return ResourceManager.GetString("TEXT_HOUSERULES", resourceCulture); }
        }
        public static string TEXT_HR_ACE_OF_SPADES_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_ACE_OF_SPADES_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_ACE_OF_SPADES_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_ACE_OF_SPADES_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_ACE_OF_SPADES_VALUE_2
        {
            get { return ResourceManager.GetString("TEXT_HR_ACE_OF_SPADES_VALUE_2", resourceCulture); }
        }
        public static string TEXT_HR_ACE_OF_SPADES_VALUE_3
        {
            get { return ResourceManager.GetString("TEXT_HR_ACE_OF_SPADES_VALUE_3", resourceCulture); }
        }
        public static string TEXT_HR_ACE_OF_SPADES_VALUE_4
        {
            get { return ResourceManager.GetString("TEXT_HR_ACE_OF_SPADES_VALUE_4", resourceCulture); }
        }
        public static string TEXT_HR_ACE_OF_SPADES_VALUE_5
        {
            get { return ResourceManager.GetString("TEXT_HR_ACE_OF_SPADES_VALUE_5", resourceCulture); }
        }
        public static string TEXT_HR_BIDDING_0
        {
            get { return ResourceManager.GetString("TEXT_HR_BIDDING_0", resourceCulture); }
        }
        public static string TEXT_HR_BIDDING_1
        {
            get { return ResourceManager.GetString("TEXT_HR_BIDDING_1", resourceCulture); }
        }
        public static string TEXT_HR_BIDDING_2
        {
            get { return ResourceManager.GetString("TEXT_HR_BIDDING_2", resourceCulture); }
        }
        public static string TEXT_HR_BIDDING_3
        {
            get { return ResourceManager.GetString("TEXT_HR_BIDDING_3", resourceCulture); }
        }
        public static string TEXT_HR_BIDDING_4
        {
            get { return ResourceManager.GetString("TEXT_HR_BIDDING_4", resourceCulture); }
        }
        public static string TEXT_HR_BIDDING_5
        {
            get { return ResourceManager.GetString("TEXT_HR_BIDDING_5", resourceCulture); }
        }
        public static string TEXT_HR_BIDDING_6
        {
            get { return ResourceManager.GetString("TEXT_HR_BIDDING_6", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_BIDDING_0
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_BIDDING_0", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_BIDDING_1
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_BIDDING_1", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_BIDDING_2
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_BIDDING_2", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_BIDDING_3
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_BIDDING_3", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_MOON_0
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_MOON_0", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_MOON_1
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_MOON_1", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_MOON_2
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_MOON_2", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_MOON_3
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_MOON_3", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_NIL_0
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_NIL_0", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_NIL_1
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_NIL_1", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_NIL_2
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_NIL_2", resourceCulture); }
        }
        public static string TEXT_HR_BLIND_NIL_3
        {
            get { return ResourceManager.GetString("TEXT_HR_BLIND_NIL_3", resourceCulture); }
        }
        public static string TEXT_HR_BREAKING_HEARTS_0
        {
            get { return ResourceManager.GetString("TEXT_HR_BREAKING_HEARTS_0", resourceCulture); }
        }
        public static string TEXT_HR_BREAKING_HEARTS_1
        {
            get { return ResourceManager.GetString("TEXT_HR_BREAKING_HEARTS_1", resourceCulture); }
        }
        public static string TEXT_HR_BREAKING_HEARTS_2
        {
            get { return ResourceManager.GetString("TEXT_HR_BREAKING_HEARTS_2", resourceCulture); }
        }
        public static string TEXT_HR_BREAKING_SPADES_0
        {
            get { return ResourceManager.GetString("TEXT_HR_BREAKING_SPADES_0", resourceCulture); }
        }
        public static string TEXT_HR_BREAKING_SPADES_1
        {
            get { return ResourceManager.GetString("TEXT_HR_BREAKING_SPADES_1", resourceCulture); }
        }
        public static string TEXT_HR_DISABLED
        {
            get { return ResourceManager.GetString("TEXT_HR_DISABLED", resourceCulture); }
        }
        public static string TEXT_HR_ENABLED
        {
            get { return ResourceManager.GetString("TEXT_HR_ENABLED", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_ALL_PASSED
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_ALL_PASSED", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_ALL_PASSED_CHUCK
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_ALL_PASSED_CHUCK", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_ALL_PASSED_NEXTDEALER
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_ALL_PASSED_NEXTDEALER", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_ALL_PASSED_NOTRUMP
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_ALL_PASSED_NOTRUMP", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_ALL_PASSED_STICKTHEDEALER
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_ALL_PASSED_STICKTHEDEALER", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCOREING_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_DEFENDER_SCOREING_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCOREING_SUPER_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_DEFENDER_SCOREING_SUPER_EUCHRE", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCOREING_SUPER_EUCHRE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_DEFENDER_SCOREING_SUPER_EUCHRE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCORING
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_DEFENDER_SCORING", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCORING_NORMAL
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_DEFENDER_SCORING_NORMAL", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_DEFENDER_SCORING_SUPEREUCHRE
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_DEFENDER_SCORING_SUPEREUCHRE", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_EXTRA_CARDS", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_EIGHTS
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_EXTRA_CARDS_EIGHTS", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_EIGHTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_EXTRA_CARDS_EIGHTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_NONE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_EXTRA_CARDS_NONE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENANDEIGHT
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENANDEIGHT", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENEIGHTS
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENEIGHTS", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENEIGHTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_EXTRA_CARDS_SEVENEIGHTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_GOING_ALONE", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_AFTER_TRUMP
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_GOING_ALONE_AFTER_TRUMP", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_AFTER_TRUMP_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_GOING_ALONE_AFTER_TRUMP_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_AFTERTRUMP
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_GOING_ALONE_AFTERTRUMP", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_SIMPLE
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_GOING_ALONE_SIMPLE", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_GOING_ALONE_SIMPLE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_GOING_ALONE_SIMPLE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_JOKERS_NONE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_JOKERS_NONE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_JOKERS_ONE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_JOKERS_ONE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCOREING_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKER_SCOREING_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCOREING_REWARD
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKER_SCOREING_REWARD", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCOREING_REWARD_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKER_SCOREING_REWARD_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCORING
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKER_SCORING", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCORING_NORMAL
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKER_SCORING_NORMAL", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKER_SCORING_REWARD
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKER_SCORING_REWARD", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP_TEAM
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKING_TRUMP_TEAM", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_ANY
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKING_TRUMP2_ANY", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_ANY_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKING_TRUMP2_ANY_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_NOSUIT
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKING_TRUMP2_NOSUIT", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_NOSUIT_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKING_TRUMP2_NOSUIT_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_REMAINING
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKING_TRUMP2_REMAINING", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_MAKING_TRUMP2_REMAINING_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_MAKING_TRUMP2_REMAINING_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_SECOND_ROUND
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_SECOND_ROUND", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_SECOND_ROUND_ANY
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_SECOND_ROUND_ANY", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_SECOND_ROUND_NOSUIT
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_SECOND_ROUND_NOSUIT", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_SECOND_ROUND_REMAINING
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_SECOND_ROUND_REMAINING", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TARGET_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TARGET_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TOP_KITTY_CARD
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TOP_KITTY_CARD", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TOP_KITTY_CARD_BENNY
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TOP_KITTY_CARD_BENNY", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TOP_KITTY_CARD_BOWER
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TOP_KITTY_CARD_BOWER", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TOP_KITTY_CARD_CLUB_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TOP_KITTY_CARD_CLUB_EUCHRE", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_CHUCK
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_BIDDING_CHUCK", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_CHUCK_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_BIDDING_CHUCK_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_NEXT_DEALER
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_BIDDING_NEXT_DEALER", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_NEXT_DEALER_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_BIDDING_NEXT_DEALER_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_NO_TRUMP
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_BIDDING_NO_TRUMP", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_NO_TRUMP_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_BIDDING_NO_TRUMP_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_STICK_THE_DEALER
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_BIDDING_STICK_THE_DEALER", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_BIDDING_STICK_THE_DEALER_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_BIDDING_STICK_THE_DEALER_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_BENNY
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_DEALER_BENNY", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_BENNY_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_DEALER_BENNY_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_BOWER
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_DEALER_BOWER", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_BOWER_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_DEALER_BOWER_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_CLUB_EUCHRE
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_DEALER_CLUB_EUCHRE", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_CLUB_EUCHRE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_DEALER_CLUB_EUCHRE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_DEALER_NONE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_DEALER_NONE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_ORDER_DOWN_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_ORDER_DOWN_DESC", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_TRUMP_ORDER_IT_DOWN
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_TRUMP_ORDER_IT_DOWN", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_VARIANT_BRITISH
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_VARIANT_BRITISH", resourceCulture); }
        }
        public static string TEXT_HR_EUCHRE_VARIANT_NORTH_AMERICAN
        {
            get { return ResourceManager.GetString("TEXT_HR_EUCHRE_VARIANT_NORTH_AMERICAN", resourceCulture); }
        }
        public static string TEXT_HR_FIRST_ROUND_0
        {
            get { return ResourceManager.GetString("TEXT_HR_FIRST_ROUND_0", resourceCulture); }
        }
        public static string TEXT_HR_FIRST_ROUND_1
        {
            get { return ResourceManager.GetString("TEXT_HR_FIRST_ROUND_1", resourceCulture); }
        }
        public static string TEXT_HR_HANDS
        {
            get { return ResourceManager.GetString("TEXT_HR_HANDS", resourceCulture); }
        }
        public static string TEXT_HR_HEART_CARD_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_HEART_CARD_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_HEART_CARD_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_HEART_CARD_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_HEART_CARD_VALUE_2
        {
            get { return ResourceManager.GetString("TEXT_HR_HEART_CARD_VALUE_2", resourceCulture); }
        }
        public static string TEXT_HR_HEART_CARD_VALUE_3
        {
            get { return ResourceManager.GetString("TEXT_HR_HEART_CARD_VALUE_3", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_ACEOFSPADES
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_ACEOFSPADES", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_ACEOFSPADES_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_ACEOFSPADES_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_BOOSTERNINE
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_BOOSTERNINE", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_BOOSTERNINE_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_BOOSTERNINE_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_BOOSTERNINE_ENABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_BOOSTERNINE_ENABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_BREAKINGHEARTS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_BREAKINGHEARTS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_BREAKINGHEARTS_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_BREAKINGHEARTS_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_BREAKINGHEARTS_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_BREAKINGHEARTS_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_BREAKINGHEARTS_PENALTY_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_BREAKINGHEARTS_PENALTY_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_FIRSTROUND
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_FIRSTROUND", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_FIRSTROUND_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_FIRSTROUND_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_FIRSTROUND_SAFE
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_FIRSTROUND_SAFE", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_FIRSTROUND_SAFE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_FIRSTROUND_SAFE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_HEARTCARDS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_FACEVALUE
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_HEARTCARDS_FACEVALUE", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_FACEVALUE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_HEARTCARDS_FACEVALUE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_GROUPED
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_HEARTCARDS_GROUPED", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_GROUPED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_HEARTCARDS_GROUPED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_HIGH
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_HEARTCARDS_HIGH", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_HIGH_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_HEARTCARDS_HIGH_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_HEARTCARDS_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_HEARTCARDS_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_JACKOFDIAMONDS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_JACKOFDIAMONDS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_JOKERS_FOUR
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_JOKERS_FOUR", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_JOKERS_FOUR_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_JOKERS_FOUR_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_JOKERS_NONE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_JOKERS_NONE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_KINGOFSPADES
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_KINGOFSPADES", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_KINGOFSPADES_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_KINGOFSPADES_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_NEGATIVESCORE
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_NEGATIVESCORE", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_NEGATIVESCORE_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_NEGATIVESCORE_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_NEGATIVESCORE_ENABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_NEGATIVESCORE_ENABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_ACROSS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_ACROSS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_ACROSS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_ACROSS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_ALWAYS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_ALWAYS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_ALWAYS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_ALWAYS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_COMBINED
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_COMBINED", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_COMBINED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_COMBINED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_LEFT
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_LEFT", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_LEFT_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_LEFT_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_MIX
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_MIX", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_MIX_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_MIX_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_RIGHT
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_RIGHT", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_RIGHT_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_RIGHT_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_SCATTER
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_SCATTER", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_PASSING_SCATTER_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_PASSING_SCATTER_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFCLUBS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFCLUBS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFCLUBS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFCLUBS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFDIAMONDS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFDIAMONDS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFDIAMONDS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFDIAMONDS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFHEARTS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFHEARTS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFHEARTS_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFHEARTS_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFHEARTS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFHEARTS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFSPADES
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFSPADES", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_QUEENOFSPADES_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_QUEENOFSPADES_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SEVENOFCLUBS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SEVENOFCLUBS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SEVENOFCLUBS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SEVENOFCLUBS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOON", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_ADD
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOON_ADD", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_ADD_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOON_ADD_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_DEDUCT
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOON_DEDUCT", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_DEDUCT_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOON_DEDUCT_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOON_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_SECURE
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOON_SECURE", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOON_SECURE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOON_SECURE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_NORMAL
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_NORMAL", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_PENALTY_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_PENALTY_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_SCORE
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_SCORE", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_SCORE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHEMOONREQS_SCORE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHESUN
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHESUN", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHESUN_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHESUN_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_SHOOTINGTHESUN_ENABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_SHOOTINGTHESUN_ENABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_STARTINGPLAYER", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER_LEFTOFDEALER
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_STARTINGPLAYER_LEFTOFDEALER", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER_LEFTOFDEALER_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_STARTINGPLAYER_LEFTOFDEALER_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER_TWOOFCLUBS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_STARTINGPLAYER_TWOOFCLUBS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_STARTINGPLAYER_TWOOFCLUBS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_STARTINGPLAYER_TWOOFCLUBS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_TARGET_HANDS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_TARGET_HANDS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_TARGET_MIN
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_TARGET_MIN", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_TARGET_MIN_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_TARGET_MIN_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_TARGET_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_TARGET_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_TEAMS_NO_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_TEAMS_NO_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_TEAMS_YES_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_TEAMS_YES_DESC", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_VARIANT_BLACK_MARIE
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_VARIANT_BLACK_MARIE", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_TEAM
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_TEAM", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_US
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_US", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_US_TEAM
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_VARIANT_BLACK_MARIE_US_TEAM", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_VARIANT_SPOT_HEARTS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_VARIANT_SPOT_HEARTS", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_VARIANT_TEAM_NORMAL
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_VARIANT_TEAM_NORMAL", resourceCulture); }
        }
        public static string TEXT_HR_HEARTS_VARIANT_TEAM_SPOT_HEARTS
        {
            get { return ResourceManager.GetString("TEXT_HR_HEARTS_VARIANT_TEAM_SPOT_HEARTS", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_0
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_0", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_1
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_1", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_2
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_2", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_VALUE_2
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_VALUE_2", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_VALUE_3
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_VALUE_3", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_VALUE_4
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_VALUE_4", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_DIAMONDS_VALUE_5
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_DIAMONDS_VALUE_5", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_SPADES_0
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_SPADES_0", resourceCulture); }
        }
        public static string TEXT_HR_JACK_OF_SPADES_1
        {
            get { return ResourceManager.GetString("TEXT_HR_JACK_OF_SPADES_1", resourceCulture); }
        }
        public static string TEXT_HR_JACKOFDIAMONDS
        {
            get { return ResourceManager.GetString("TEXT_HR_JACKOFDIAMONDS", resourceCulture); }
        }
        public static string TEXT_HR_JOKERS
        {
            get { return ResourceManager.GetString("TEXT_HR_JOKERS", resourceCulture); }
        }
        public static string TEXT_HR_KING_OF_SPADES_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_KING_OF_SPADES_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_KING_OF_SPADES_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_KING_OF_SPADES_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_KING_OF_SPADES_VALUE_2
        {
            get { return ResourceManager.GetString("TEXT_HR_KING_OF_SPADES_VALUE_2", resourceCulture); }
        }
        public static string TEXT_HR_KING_OF_SPADES_VALUE_3
        {
            get { return ResourceManager.GetString("TEXT_HR_KING_OF_SPADES_VALUE_3", resourceCulture); }
        }
        public static string TEXT_HR_KING_OF_SPADES_VALUE_4
        {
            get { return ResourceManager.GetString("TEXT_HR_KING_OF_SPADES_VALUE_4", resourceCulture); }
        }
        public static string TEXT_HR_KING_OF_SPADES_VALUE_5
        {
            get { return ResourceManager.GetString("TEXT_HR_KING_OF_SPADES_VALUE_5", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_BREAKING_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_BREAKING_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_BREAKING_ONLYBROKEN
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_BREAKING_ONLYBROKEN", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_BREAKING_ONLYBROKEN_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_BREAKING_ONLYBROKEN_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_BREAKING_TRUMP
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_BREAKING_TRUMP", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_CARDNUMBER", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_12
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_12", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_12_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_12_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_7
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_7", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_7_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_CARDNUMBER_7_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_HONOURS
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_HONOURS", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_HONOURS_NO_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_HONOURS_NO_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_HONOURS_YES_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_HONOURS_YES_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_POINTSBONUS
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_POINTSBONUS", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_NONE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_NONE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_SEVENPOINTS
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_SEVENPOINTS", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_SEVENPOINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_POINTSBONUS_SEVENPOINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_SCORING_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_RUBBER
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_SCORING_RUBBER", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_RUBBER_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_SCORING_RUBBER_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_TRICKBASED
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_SCORING_TRICKBASED", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_SCORING_TRICKBASED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_SCORING_TRICKBASED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TEAMS_NO_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_TEAMS_NO_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TEAMS_YES_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_TEAMS_YES_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_HIGHCOUNT
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_HIGHCOUNT", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_HIGHCOUNT_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_HIGHCOUNT_DESC", resourceCulture); }
        }
        public static string TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_KNOCKOUTWHIST_TRICKCOUNT_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_MOON_0
        {
            get { return ResourceManager.GetString("TEXT_HR_MOON_0", resourceCulture); }
        }
        public static string TEXT_HR_MOON_1
        {
            get { return ResourceManager.GetString("TEXT_HR_MOON_1", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_0
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_0", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_1
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_1", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_10
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_10", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_11
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_11", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_12
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_12", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_13
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_13", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_14
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_14", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_15
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_15", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_16
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_16", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_17
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_17", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_18
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_18", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_19
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_19", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_2
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_2", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_20
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_20", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_21
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_21", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_22
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_22", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_23
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_23", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_24
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_24", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_25
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_25", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_26
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_26", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_27
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_27", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_28
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_28", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_29
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_29", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_3
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_3", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_30
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_30", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_31
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_31", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_32
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_32", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_33
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_33", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_34
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_34", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_35
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_35", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_36
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_36", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_37
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_37", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_38
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_38", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_39
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_39", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_4
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_4", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_40
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_40", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_41
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_41", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_42
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_42", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_43
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_43", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_44
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_44", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_45
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_45", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_46
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_46", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_47
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_47", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_48
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_48", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_49
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_49", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_5
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_5", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_50
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_50", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_6
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_6", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_7
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_7", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_8
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_8", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_9
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_9", resourceCulture); }
        }
        public static string TEXT_HR_NEG_LIMIT_OFF
        {
            get { return ResourceManager.GetString("TEXT_HR_NEG_LIMIT_OFF", resourceCulture); }
        }
        public static string TEXT_HR_NO
        {
            get { return ResourceManager.GetString("TEXT_HR_NO", resourceCulture); }
        }
        public static string TEXT_HR_NONE
        {
            get { return ResourceManager.GetString("TEXT_HR_NONE", resourceCulture); }
        }
        public static string TEXT_HR_NORMAL
        {
            get { return ResourceManager.GetString("TEXT_HR_NORMAL", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_JOKERS_NONE
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_JOKERS_NONE", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_JOKERS_NONE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_JOKERS_NONE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_JOKERS_ONE
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_JOKERS_ONE", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_JOKERS_ONE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_JOKERS_ONE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_JOKERS_TWO
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_JOKERS_TWO", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_JOKERS_TWO_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_JOKERS_TWO_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_ROUNDS
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_ROUNDS", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_ROUNDS_FULL
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_ROUNDS_FULL", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_ROUNDS_FULL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_ROUNDS_FULL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_ROUNDS_HALF
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_ROUNDS_HALF", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_ROUNDS_HALF_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_ROUNDS_HALF_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_ROUNDS_REVERSE
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_ROUNDS_REVERSE", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_ROUNDS_REVERSE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_ROUNDS_REVERSE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_SCORING_NEGATIVE
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_SCORING_NEGATIVE", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_SCORING_NEGATIVE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_SCORING_NEGATIVE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_SCORING_POSITIVE
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_SCORING_POSITIVE", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_SCORING_POSITIVE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_SCORING_POSITIVE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TARGET_POINTS
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TARGET_POINTS", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TARGET_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TARGET_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TARGET_ROUNDS
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TARGET_ROUNDS", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TARGET_ROUNDS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TARGET_ROUNDS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TARGET_WINNER
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TARGET_WINNER", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TARGET_WINNER_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TARGET_WINNER_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TARGET_WINNERTAKESALL
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TARGET_WINNERTAKESALL", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_FORCED
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_FORCED", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_FORCED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_FORCED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_FREE
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_FREE", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_FREE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_FREE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_SELECTION", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_DECK
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_SELECTION_DECK", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_DECK_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_SELECTION_DECK_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_HIGH_DECK
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_SELECTION_HIGH_DECK", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_HIGH_DECK_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_SELECTION_HIGH_DECK_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_HIGHDECK
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_SELECTION_HIGHDECK", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_TRUMP_SELECTION_SPADES_DESC", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_VARIANT_LA_PODRIDA
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_VARIANT_LA_PODRIDA", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_VARIANT_OH_SHIT
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_VARIANT_OH_SHIT", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_VARIANT_PRATT
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_VARIANT_PRATT", resourceCulture); }
        }
        public static string TEXT_HR_OHHELL_VARIANT_PRATT_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_OHHELL_VARIANT_PRATT_DESC", resourceCulture); }
        }
        public static string TEXT_HR_ONE
        {
            get { return ResourceManager.GetString("TEXT_HR_ONE", resourceCulture); }
        }
        public static string TEXT_HR_ORDER_IT_DOWN
        {
            get { return ResourceManager.GetString("TEXT_HR_ORDER_IT_DOWN", resourceCulture); }
        }
        public static string TEXT_HR_PASS_0
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_0", resourceCulture); }
        }
        public static string TEXT_HR_PASS_1
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_1", resourceCulture); }
        }
        public static string TEXT_HR_PASS_2
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_2", resourceCulture); }
        }
        public static string TEXT_HR_PASS_3
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_3", resourceCulture); }
        }
        public static string TEXT_HR_PASS_4
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_4", resourceCulture); }
        }
        public static string TEXT_HR_PASS_5
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_5", resourceCulture); }
        }
        public static string TEXT_HR_PASS_6
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_6", resourceCulture); }
        }
        public static string TEXT_HR_PASS_7
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_7", resourceCulture); }
        }
        public static string TEXT_HR_PASS_8
        {
            get { return ResourceManager.GetString("TEXT_HR_PASS_8", resourceCulture); }
        }
        public static string TEXT_HR_PENALTY
        {
            get { return ResourceManager.GetString("TEXT_HR_PENALTY", resourceCulture); }
        }
        public static string TEXT_HR_POINTS
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_10
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_10", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_11
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_11", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_12
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_12", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_13
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_13", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_14
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_14", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_15
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_15", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_16
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_16", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_17
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_17", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_18
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_18", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_19
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_19", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_20
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_20", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_21
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_21", resourceCulture); }
        }
        public static string TEXT_HR_POINTS_9
        {
            get { return ResourceManager.GetString("TEXT_HR_POINTS_9", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_CLUBS_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_CLUBS_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_CLUBS_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_CLUBS_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_CLUBS_VALUE_2
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_CLUBS_VALUE_2", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_CLUBS_VALUE_3
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_CLUBS_VALUE_3", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_CLUBS_VALUE_4
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_CLUBS_VALUE_4", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_CLUBS_VALUE_5
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_CLUBS_VALUE_5", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_2
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_2", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_3
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_3", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_4
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_4", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_5
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_DIAMONDS_VALUE_5", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_HEARTS_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_HEARTS_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_HEARTS_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_HEARTS_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_SPADES_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_SPADES_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_SPADES_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_SPADES_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_SPADES_VALUE_2
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_SPADES_VALUE_2", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_SPADES_VALUE_3
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_SPADES_VALUE_3", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_SPADES_VALUE_4
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_SPADES_VALUE_4", resourceCulture); }
        }
        public static string TEXT_HR_QUEEN_OF_SPADES_VALUE_5
        {
            get { return ResourceManager.GetString("TEXT_HR_QUEEN_OF_SPADES_VALUE_5", resourceCulture); }
        }
        public static string TEXT_HR_ROMANIANWHIST_ROUNDS_FULL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_ROMANIANWHIST_ROUNDS_FULL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_ROMANIANWHIST_ROUNDS_HALF_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_ROMANIANWHIST_ROUNDS_HALF_DESC", resourceCulture); }
        }
        public static string TEXT_HR_ROMANIANWHIST_ROUNDS_REVERSE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_ROMANIANWHIST_ROUNDS_REVERSE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_0
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_0", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_1
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_1", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_10
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_10", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_11
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_11", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_2
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_2", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_3
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_3", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_4
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_4", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_5
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_5", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_6
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_6", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_7
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_7", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_8
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_8", resourceCulture); }
        }
        public static string TEXT_HR_SANDBAGGING_9
        {
            get { return ResourceManager.GetString("TEXT_HR_SANDBAGGING_9", resourceCulture); }
        }
        public static string TEXT_HR_SCORING
        {
            get { return ResourceManager.GetString("TEXT_HR_SCORING", resourceCulture); }
        }
        public static string TEXT_HR_SEVEN_OF_CLUBS_VALUE_0
        {
            get { return ResourceManager.GetString("TEXT_HR_SEVEN_OF_CLUBS_VALUE_0", resourceCulture); }
        }
        public static string TEXT_HR_SEVEN_OF_CLUBS_VALUE_1
        {
            get { return ResourceManager.GetString("TEXT_HR_SEVEN_OF_CLUBS_VALUE_1", resourceCulture); }
        }
        public static string TEXT_HR_SEVEN_OF_CLUBS_VALUE_2
        {
            get { return ResourceManager.GetString("TEXT_HR_SEVEN_OF_CLUBS_VALUE_2", resourceCulture); }
        }
        public static string TEXT_HR_SEVEN_OF_CLUBS_VALUE_3
        {
            get { return ResourceManager.GetString("TEXT_HR_SEVEN_OF_CLUBS_VALUE_3", resourceCulture); }
        }
        public static string TEXT_HR_SEVEN_OF_CLUBS_VALUE_4
        {
            get { return ResourceManager.GetString("TEXT_HR_SEVEN_OF_CLUBS_VALUE_4", resourceCulture); }
        }
        public static string TEXT_HR_SEVEN_OF_CLUBS_VALUE_5
        {
            get { return ResourceManager.GetString("TEXT_HR_SEVEN_OF_CLUBS_VALUE_5", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_MOON_0
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_MOON_0", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_MOON_1
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_MOON_1", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_MOON_2
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_MOON_2", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_MOON_3
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_MOON_3", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_0
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_0", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_1
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_1", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_2
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_MOON_REQUIREMENTS_2", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_SUN_0
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_SUN_0", resourceCulture); }
        }
        public static string TEXT_HR_SHOOTING_THE_SUN_1
        {
            get { return ResourceManager.GetString("TEXT_HR_SHOOTING_THE_SUN_1", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_JAILHOUSE
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_JAILHOUSE", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_JAILHOUSE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_JAILHOUSE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_MIRRORS
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_MIRRORS", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_MIRRORS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_MIRRORS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_NODUPLICATE
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_NODUPLICATE", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_NODUPLICATE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_NODUPLICATE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_ONENIL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_ONENIL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_ONENIL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_ONENIL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_SUICIDE
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_SUICIDE", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_SUICIDE_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_SUICIDE_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_WHIZ
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_WHIZ", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BIDDING_WHIZ_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BIDDING_WHIZ_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDBIDDING
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDBIDDING", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDBIDDING_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDBIDDING_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDBIDDING_ENABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDBIDDING_ENABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDMOON
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDMOON", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDMOON_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDMOON_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDMOON_ENABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDMOON_ENABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDNIL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDNIL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDNIL_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDNIL_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BLINDNIL_ENABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BLINDNIL_ENABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BREAKINGSPADES
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BREAKINGSPADES", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BREAKINGSPADES_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BREAKINGSPADES_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_BREAKINGSPADES_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_BREAKINGSPADES_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_FIRSTHAND
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_FIRSTHAND", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_FIRSTHAND_LOWESTCLUBS
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_FIRSTHAND_LOWESTCLUBS", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_FIRSTHAND_LOWESTCLUBS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_FIRSTHAND_LOWESTCLUBS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_FIRSTHAND_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_FIRSTHAND_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_JACKOFDIAMONDS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_JACKOFDIAMONDS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_JACKOFSPADES
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_JACKOFSPADES", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_JACKOFSPADES_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_JACKOFSPADES_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_MOON
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_MOON", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_MOON_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_MOON_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_MOON_ENABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_MOON_ENABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_NEG_TARGET_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_NEG_TARGET_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_SANDBAGGING
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_SANDBAGGING", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_SANDBAGGING_DISABLED_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_SANDBAGGING_DISABLED_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_STARTINGPLAYER", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_CLUBS
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_STARTINGPLAYER_CLUBS", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_CLUBS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_STARTINGPLAYER_CLUBS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_DEALER
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_STARTINGPLAYER_DEALER", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_DEALER_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_STARTINGPLAYER_DEALER_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_STARTINGPLAYER_NORMAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_STARTINGPLAYER_NORMAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_TARGET_HANDS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_TARGET_HANDS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_TARGET_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_TARGET_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_TEAMS_NO_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_TEAMS_NO_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_TEAMS_YES_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_TEAMS_YES_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEBAGS
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEBAGS", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEBAGS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEBAGS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEBLINDCONTRACTEDTRICKS
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEBLINDCONTRACTEDTRICKS", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEBLINDCONTRACTEDTRICKS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEBLINDCONTRACTEDTRICKS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEBLINDNIL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEBLINDNIL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEBLINDNIL_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEBLINDNIL_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUECONTRACTEDTRICKS
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUECONTRACTEDTRICKS", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUECONTRACTEDTRICKS_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUECONTRACTEDTRICKS_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL_WIN_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEDOUBLEBLINDNIL_WIN_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLEBLINDNILFAIL_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEDOUBLEBLINDNILFAIL_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLENIL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEDOUBLENIL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLENIL_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEDOUBLENIL_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLENIL_WIN_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEDOUBLENIL_WIN_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEDOUBLENILFAIL_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEDOUBLENILFAIL_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEFAILEDDOUBLEBLINDNIL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEFAILEDDOUBLEBLINDNIL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUEFAILEDDOUBLENIL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUEFAILEDDOUBLENIL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUENIL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUENIL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUENIL_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUENIL_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUESANDBAGGING
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUESANDBAGGING", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VALUESANDBAGGING_POINTS_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VALUESANDBAGGING_POINTS_DESC", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_JAILHOUSE
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_JAILHOUSE", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_MIRROR
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_MIRROR", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_NORMAL_BLIND
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_NORMAL_BLIND", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_SUICIDE
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_SUICIDE", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_TEAM_MIRROR
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_TEAM_MIRROR", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_TEAM_NORMAL
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_TEAM_NORMAL", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_TEAM_NORMAL_BLIND
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_TEAM_NORMAL_BLIND", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_TEAM_WHIZ
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_TEAM_WHIZ", resourceCulture); }
        }
        public static string TEXT_HR_SPADES_VARIANT_WHIZ
        {
            get { return ResourceManager.GetString("TEXT_HR_SPADES_VARIANT_WHIZ", resourceCulture); }
        }
        public static string TEXT_HR_STARTING_PLAYER_0
        {
            get { return ResourceManager.GetString("TEXT_HR_STARTING_PLAYER_0", resourceCulture); }
        }
        public static string TEXT_HR_STARTING_PLAYER_1
        {
            get { return ResourceManager.GetString("TEXT_HR_STARTING_PLAYER_1", resourceCulture); }
        }
        public static string TEXT_HR_STARTING_PLAYER_2
        {
            get { return ResourceManager.GetString("TEXT_HR_STARTING_PLAYER_2", resourceCulture); }
        }
        public static string TEXT_HR_TARGET
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_0
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_0", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_1
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_1", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_10
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_10", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_11
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_11", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_12
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_12", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_13
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_13", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_14
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_14", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_15
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_15", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_16
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_16", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_17
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_17", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_18
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_18", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_19
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_19", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_2
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_2", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_20
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_20", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_3
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_3", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_4
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_4", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_5
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_5", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_6
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_6", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_7
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_7", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_8
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_8", resourceCulture); }
        }
        public static string TEXT_HR_TARGET_9
        {
            get { return ResourceManager.GetString("TEXT_HR_TARGET_9", resourceCulture); }
        }
        public static string TEXT_HR_TEAM_TYPE
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAM_TYPE", resourceCulture); }
        }
        public static string TEXT_HR_TEAM_TYPE_INDIVIDUAL
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAM_TYPE_INDIVIDUAL", resourceCulture); }
        }
        public static string TEXT_HR_TEAM_TYPE_INDIVIDUAL_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAM_TYPE_INDIVIDUAL_DESC", resourceCulture); }
        }
        public static string TEXT_HR_TEAM_TYPE_UNION
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAM_TYPE_UNION", resourceCulture); }
        }
        public static string TEXT_HR_TEAM_TYPE_UNION_DESC
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAM_TYPE_UNION_DESC", resourceCulture); }
        }
        public static string TEXT_HR_TEAMS
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAMS", resourceCulture); }
        }
        public static string TEXT_HR_TEAMS_0
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAMS_0", resourceCulture); }
        }
        public static string TEXT_HR_TEAMS_1
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAMS_1", resourceCulture); }
        }
        public static string TEXT_HR_TEAMS_2
        {
            get { return ResourceManager.GetString("TEXT_HR_TEAMS_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BAGS_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BAGS_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BAGS_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BAGS_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BAGS_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BAGS_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BAGS_3
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BAGS_3", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BAGS_4
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BAGS_4", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BAGS_5
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BAGS_5", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BAGS_6
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BAGS_6", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_3
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_3", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_4
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_4", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_5
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_CONTRACTED_TRICKS_5", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_NIL_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_NIL_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_NIL_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_NIL_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_NIL_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_NIL_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_NIL_3
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_NIL_3", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_NIL_4
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_NIL_4", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_BLIND_NIL_5
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_BLIND_NIL_5", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_CONTRACTED_TRICKS_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_CONTRACTED_TRICKS_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_CONTRACTED_TRICKS_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_CONTRACTED_TRICKS_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_CONTRACTED_TRICKS_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_CONTRACTED_TRICKS_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_CONTRACTED_TRICKS_3
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_CONTRACTED_TRICKS_3", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_CONTRACTED_TRICKS_4
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_CONTRACTED_TRICKS_4", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_CONTRACTED_TRICKS_5
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_CONTRACTED_TRICKS_5", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_DOUBLE_BLIND_NIL_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_DOUBLE_BLIND_NIL_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_DOUBLE_BLIND_NIL_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_DOUBLE_BLIND_NIL_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_DOUBLE_BLIND_NIL_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_DOUBLE_BLIND_NIL_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_DOUBLE_NIL_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_DOUBLE_NIL_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_DOUBLE_NIL_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_DOUBLE_NIL_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_DOUBLE_NIL_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_DOUBLE_NIL_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_3
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_3", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_4
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_BLIND_NIL_4", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_NIL_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_NIL_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_NIL_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_NIL_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_NIL_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_NIL_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_NIL_3
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_NIL_3", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_FAILED_DOUBLE_NIL_4
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_FAILED_DOUBLE_NIL_4", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_NIL_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_NIL_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_NIL_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_NIL_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_NIL_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_NIL_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_NIL_3
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_NIL_3", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_NIL_4
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_NIL_4", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_NIL_5
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_NIL_5", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_0
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_0", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_1
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_1", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_10
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_10", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_11
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_11", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_12
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_12", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_13
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_13", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_14
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_14", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_15
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_15", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_16
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_16", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_17
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_17", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_18
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_18", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_19
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_19", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_2
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_2", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_20
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_20", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_3
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_3", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_4
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_4", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_5
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_5", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_6
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_6", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_7
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_7", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_8
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_8", resourceCulture); }
        }
        public static string TEXT_HR_VALUE_SANDBAGGING_9
        {
            get { return ResourceManager.GetString("TEXT_HR_VALUE_SANDBAGGING_9", resourceCulture); }
        }
        public static string TEXT_HR_VARIANT
        {
            get { return ResourceManager.GetString("TEXT_HR_VARIANT", resourceCulture); }
        }
        public static string TEXT_HR_VARIANT_CUSTOM
        {
            get { return ResourceManager.GetString("TEXT_HR_VARIANT_CUSTOM", resourceCulture); }
        }
        public static string TEXT_HR_YES
        {
            get { return ResourceManager.GetString("TEXT_HR_YES", resourceCulture); }
        }
        public static string TEXT_INTERNET_US
        {
            get { return ResourceManager.GetString("TEXT_INTERNET_US", resourceCulture); }
        }
        public static string TEXT_JOINFAILED
        {
            get { return ResourceManager.GetString("TEXT_JOINFAILED", resourceCulture); }
        }
        public static string TEXT_JOINFAILEDCAPTION
        {
            get { return ResourceManager.GetString("TEXT_JOINFAILEDCAPTION", resourceCulture); }
        }
        public static string TEXT_JOINGAME
        {
            get { return ResourceManager.GetString("TEXT_JOINGAME", resourceCulture); }
        }
        public static string TEXT_JOININGSESSION
        {
            get { return ResourceManager.GetString("TEXT_JOININGSESSION", resourceCulture); }
        }
        public static string TEXT_KEYREPEATOFF
        {
            get { return ResourceManager.GetString("TEXT_KEYREPEATOFF", resourceCulture); }
        }
        public static string TEXT_KEYREPEATON
        {
            get { return ResourceManager.GetString("TEXT_KEYREPEATON", resourceCulture); }
        }
        public static string TEXT_KICK_PLAYER
        {
            get { return ResourceManager.GetString("TEXT_KICK_PLAYER", resourceCulture); }
        }
        public static string TEXT_KNOCKOUTWHIST
        {
            get { return ResourceManager.GetString("TEXT_KNOCKOUTWHIST", resourceCulture); }
        }
        public static string TEXT_LAUNCHSERVER
        {
            get { return ResourceManager.GetString("TEXT_LAUNCHSERVER", resourceCulture); }
        }
        public static string TEXT_LEAVE_GAME
        {
            get { return ResourceManager.GetString("TEXT_LEAVE_GAME", resourceCulture); }
        }
        public static string TEXT_LOBBY
        {
            get { return ResourceManager.GetString("TEXT_LOBBY", resourceCulture); }
        }
        public static string TEXT_LOCATESESSION
        {
            get { return ResourceManager.GetString("TEXT_LOCATESESSION", resourceCulture); }
        }
        public static string TEXT_LOCATESESSIONS
        {
            get { return ResourceManager.GetString("TEXT_LOCATESESSIONS", resourceCulture); }
        }
        public static string TEXT_LOCKED
        {
            get { return ResourceManager.GetString("TEXT_LOCKED", resourceCulture); }
        }
        public static string TEXT_MAKEACHOICE
        {
            get { return ResourceManager.GetString("TEXT_MAKEACHOICE", resourceCulture); }
        }
        public static string TEXT_MAT_CLASSIC
        {
            get { return ResourceManager.GetString("TEXT_MAT_CLASSIC", resourceCulture); }
        }
        public static string TEXT_MAT_DARK
        {
            get { return ResourceManager.GetString("TEXT_MAT_DARK", resourceCulture); }
        }
        public static string TEXT_MAT_GLASS
        {
            get { return ResourceManager.GetString("TEXT_MAT_GLASS", resourceCulture); }
        }
        public static string TEXT_MAT_OFF
        {
            get { return ResourceManager.GetString("TEXT_MAT_OFF", resourceCulture); }
        }
        public static string TEXT_MATCH_SCORE
        {
            get { return ResourceManager.GetString("TEXT_MATCH_SCORE", resourceCulture); }
        }
        public static string TEXT_MP_MSG1
        {
            get { return ResourceManager.GetString("TEXT_MP_MSG1", resourceCulture); }
        }
        public static string TEXT_MP_MSG2
        {
            get { return ResourceManager.GetString("TEXT_MP_MSG2", resourceCulture); }
        }
        public static string TEXT_MP_MSG3
        {
            get { return ResourceManager.GetString("TEXT_MP_MSG3", resourceCulture); }
        }
        public static string TEXT_MULTIPLAYER
        {
            get { return ResourceManager.GetString("TEXT_MULTIPLAYER", resourceCulture); }
        }
        public static string TEXT_MULTIPLAYER_GAME
        {
            get { return ResourceManager.GetString("TEXT_MULTIPLAYER_GAME", resourceCulture); }
        }
        public static string TEXT_MULTIPLAYER_MATCH
        {
            get { return ResourceManager.GetString("TEXT_MULTIPLAYER_MATCH", resourceCulture); }
        }
        public static string TEXT_MULTIPLAYER_QUICKMATCH
        {
            get { return ResourceManager.GetString("TEXT_MULTIPLAYER_QUICKMATCH", resourceCulture); }
        }
        public static string TEXT_MUSICOFF
        {
            get { return ResourceManager.GetString("TEXT_MUSICOFF", resourceCulture); }
        }
        public static string TEXT_MUSICON
        {
            get { return ResourceManager.GetString("TEXT_MUSICON", resourceCulture); }
        }
        public static string TEXT_NO
        {
            get { return ResourceManager.GetString("TEXT_NO", resourceCulture); }
        }
        public static string TEXT_NO_US
        {
            get { return ResourceManager.GetString("TEXT_NO_US", resourceCulture); }
        }
        public static string TEXT_None
        {
            get { return ResourceManager.GetString("TEXT_None", resourceCulture); }
        }
        public static string TEXT_NORMAL
        {
            get { return ResourceManager.GetString("TEXT_NORMAL", resourceCulture); }
        }
        public static string TEXT_NORMALBID
        {
            get { return ResourceManager.GetString("TEXT_NORMALBID", resourceCulture); }
        }
        public static string TEXT_NOSESSIONSCAPTION
        {
            get { return ResourceManager.GetString("TEXT_NOSESSIONSCAPTION", resourceCulture); }
        }
        public static string TEXT_NOSESSIONSFAILED
        {
            get { return ResourceManager.GetString("TEXT_NOSESSIONSFAILED", resourceCulture); }
        }
        public static string TEXT_NOSESSIONSFOUND
        {
            get { return ResourceManager.GetString("TEXT_NOSESSIONSFOUND", resourceCulture); }
        }
        public static string TEXT_NOT_AVAILABLE
        {
            get { return ResourceManager.GetString("TEXT_NOT_AVAILABLE", resourceCulture); }
        }
        public static string TEXT_OHHELL
        {
            get { return ResourceManager.GetString("TEXT_OHHELL", resourceCulture); }
        }
        public static string TEXT_OHHELLRULES
        {
            get { return ResourceManager.GetString("TEXT_OHHELLRULES", resourceCulture); }
        }
        public static string TEXT_OHHELLRULES_TEXT
        {
            get { return ResourceManager.GetString("TEXT_OHHELLRULES_TEXT", resourceCulture); }
        }
        public static string TEXT_OPTIONS
        {
            get { return ResourceManager.GetString("TEXT_OPTIONS", resourceCulture); }
        }
        public static string TEXT_PASS_MULTIPLE_CARDS
        {
            get { return ResourceManager.GetString("TEXT_PASS_MULTIPLE_CARDS", resourceCulture); }
        }
        public static string TEXT_PASS_RANGE_MULTIPLE_CARDS
        {
            get { return ResourceManager.GetString("TEXT_PASS_RANGE_MULTIPLE_CARDS", resourceCulture); }
        }
        public static string TEXT_PASS_SINGLE_CARD
        {
            get { return ResourceManager.GetString("TEXT_PASS_SINGLE_CARD", resourceCulture); }
        }
        public static string TEXT_PASS_UPTO_MULTIPLE_CARDS
        {
            get { return ResourceManager.GetString("TEXT_PASS_UPTO_MULTIPLE_CARDS", resourceCulture); }
        }
        public static string TEXT_PASS_UPTO_SINGLE_CARD
        {
            get { return ResourceManager.GetString("TEXT_PASS_UPTO_SINGLE_CARD", resourceCulture); }
        }
        public static string TEXT_PAUSE
        {
            get { return ResourceManager.GetString("TEXT_PAUSE", resourceCulture); }
        }
        public static string TEXT_PLAYER_BIDS
        {
            get { return ResourceManager.GetString("TEXT_PLAYER_BIDS", resourceCulture); }
        }
        public static string TEXT_PLAYER_BLIND_BIDS
        {
            get { return ResourceManager.GetString("TEXT_PLAYER_BLIND_BIDS", resourceCulture); }
        }
        public static string TEXT_PLAYER_MENU
        {
            get { return ResourceManager.GetString("TEXT_PLAYER_MENU", resourceCulture); }
        }
        public static string TEXT_PLAYERPARTICLESOFF
        {
            get { return ResourceManager.GetString("TEXT_PLAYERPARTICLESOFF", resourceCulture); }
        }
        public static string TEXT_PLAYERPARTICLESON
        {
            get { return ResourceManager.GetString("TEXT_PLAYERPARTICLESON", resourceCulture); }
        }
        public static string TEXT_PLEASEWAIT
        {
            get { return ResourceManager.GetString("TEXT_PLEASEWAIT", resourceCulture); }
        }
        public static string TEXT_PRESIDENT
        {
            get { return ResourceManager.GetString("TEXT_PRESIDENT", resourceCulture); }
        }
        public static string TEXT_PRESS
        {
            get { return ResourceManager.GetString("TEXT_PRESS", resourceCulture); }
        }
        public static string TEXT_PRIVATESEATS
        {
            get { return ResourceManager.GetString("TEXT_PRIVATESEATS", resourceCulture); }
        }
        public static string TEXT_QUICKMATCH
        {
            get { return ResourceManager.GetString("TEXT_QUICKMATCH", resourceCulture); }
        }
        public static string TEXT_RANKED_US
        {
            get { return ResourceManager.GetString("TEXT_RANKED_US", resourceCulture); }
        }
        public static string TEXT_REFRESH
        {
            get { return ResourceManager.GetString("TEXT_REFRESH", resourceCulture); }
        }
        public static string TEXT_RESPONSETIMELIMIT
        {
            get { return ResourceManager.GetString("TEXT_RESPONSETIMELIMIT", resourceCulture); }
        }
        public static string TEXT_RETURN_TO_GAME
        {
            get { return ResourceManager.GetString("TEXT_RETURN_TO_GAME", resourceCulture); }
        }
        public static string TEXT_ROMANIANWHIST
        {
            get { return ResourceManager.GetString("TEXT_ROMANIANWHIST", resourceCulture); }
        }
        public static string TEXT_ROMANIANWHISTRULES
        {
            get { return ResourceManager.GetString("TEXT_ROMANIANWHISTRULES", resourceCulture); }
        }
        public static string TEXT_ROMANIANWHISTRULES_TEXT
        {
            get { return ResourceManager.GetString("TEXT_ROMANIANWHISTRULES_TEXT", resourceCulture); }
        }
        public static string TEXT_RULES
        {
            get { return ResourceManager.GetString("TEXT_RULES", resourceCulture); }
        }
        public static string TEXT_RUMBLE_HIGH
        {
            get { return ResourceManager.GetString("TEXT_RUMBLE_HIGH", resourceCulture); }
        }
        public static string TEXT_RUMBLE_LOW
        {
            get { return ResourceManager.GetString("TEXT_RUMBLE_LOW", resourceCulture); }
        }
        public static string TEXT_RUMBLE_MEDIUM
        {
            get { return ResourceManager.GetString("TEXT_RUMBLE_MEDIUM", resourceCulture); }
        }
        public static string TEXT_RUMBLE_OFF
        {
            get { return ResourceManager.GetString("TEXT_RUMBLE_OFF", resourceCulture); }
        }
        public static string TEXT_SANDBAGGING_COUNT
        {
            get { return ResourceManager.GetString("TEXT_SANDBAGGING_COUNT", resourceCulture); }
        }
        public static string TEXT_SANDBAGGING_COUNT_DESC
        {
            get { return ResourceManager.GetString("TEXT_SANDBAGGING_COUNT_DESC", resourceCulture); }
        }
        public static string TEXT_SEC_120
        {
            get { return ResourceManager.GetString("TEXT_SEC_120", resourceCulture); }
        }
        public static string TEXT_SEC_15
        {
            get { return ResourceManager.GetString("TEXT_SEC_15", resourceCulture); }
        }
        public static string TEXT_SEC_150
        {
            get { return ResourceManager.GetString("TEXT_SEC_150", resourceCulture); }
        }
        public static string TEXT_SEC_180
        {
            get { return ResourceManager.GetString("TEXT_SEC_180", resourceCulture); }
        }
        public static string TEXT_SEC_20
        {
            get { return ResourceManager.GetString("TEXT_SEC_20", resourceCulture); }
        }
        public static string TEXT_SEC_210
        {
            get { return ResourceManager.GetString("TEXT_SEC_210", resourceCulture); }
        }
        public static string TEXT_SEC_240
        {
            get { return ResourceManager.GetString("TEXT_SEC_240", resourceCulture); }
        }
        public static string TEXT_SEC_270
        {
            get { return ResourceManager.GetString("TEXT_SEC_270", resourceCulture); }
        }
        public static string TEXT_SEC_30
        {
            get { return ResourceManager.GetString("TEXT_SEC_30", resourceCulture); }
        }
        public static string TEXT_SEC_300
        {
            get { return ResourceManager.GetString("TEXT_SEC_300", resourceCulture); }
        }
        public static string TEXT_SEC_40
        {
            get { return ResourceManager.GetString("TEXT_SEC_40", resourceCulture); }
        }
        public static string TEXT_SEC_50
        {
            get { return ResourceManager.GetString("TEXT_SEC_50", resourceCulture); }
        }
        public static string TEXT_SEC_60
        {
            get { return ResourceManager.GetString("TEXT_SEC_60", resourceCulture); }
        }
        public static string TEXT_SEC_90
        {
            get { return ResourceManager.GetString("TEXT_SEC_90", resourceCulture); }
        }
        public static string TEXT_SECRET_AWARD_DESC
        {
            get { return ResourceManager.GetString("TEXT_SECRET_AWARD_DESC", resourceCulture); }
        }
        public static string TEXT_SELECT
        {
            get { return ResourceManager.GetString("TEXT_SELECT", resourceCulture); }
        }
        public static string TEXT_SELECTTRUMP
        {
            get { return ResourceManager.GetString("TEXT_SELECTTRUMP", resourceCulture); }
        }
        public static string TEXT_SERIAL_NUMBER_TEXT
        {
            get { return ResourceManager.GetString("TEXT_SERIAL_NUMBER_TEXT", resourceCulture); }
        }
        public static string TEXT_SESSIONTYPE
        {
            get { return ResourceManager.GetString("TEXT_SESSIONTYPE", resourceCulture); }
        }
        public static string TEXT_SESSIONTYPE1
        {
            get { return ResourceManager.GetString("TEXT_SESSIONTYPE1", resourceCulture); }
        }
        public static string TEXT_SESSIONTYPE2
        {
            get { return ResourceManager.GetString("TEXT_SESSIONTYPE2", resourceCulture); }
        }
        public static string TEXT_SINGLEPLAYER
        {
            get { return ResourceManager.GetString("TEXT_SINGLEPLAYER", resourceCulture); }
        }
        public static string TEXT_SINGLEPLAYER_GAME
        {
            get { return ResourceManager.GetString("TEXT_SINGLEPLAYER_GAME", resourceCulture); }
        }
        public static string TEXT_SOUNDFXOFF
        {
            get { return ResourceManager.GetString("TEXT_SOUNDFXOFF", resourceCulture); }
        }
        public static string TEXT_SOUNDFXON
        {
            get { return ResourceManager.GetString("TEXT_SOUNDFXON", resourceCulture); }
        }
        public static string TEXT_SPADES
        {
            get { return ResourceManager.GetString("TEXT_SPADES", resourceCulture); }
        }
        public static string TEXT_SPADESRULES
        {
            get { return ResourceManager.GetString("TEXT_SPADESRULES", resourceCulture); }
        }
        public static string TEXT_SPADESRULES_TEXT
        {
            get { return ResourceManager.GetString("TEXT_SPADESRULES_TEXT", resourceCulture); }
        }
        public static string TEXT_START_GAME
        {
            get { return ResourceManager.GetString("TEXT_START_GAME", resourceCulture); }
        }
        public static string TEXT_STATUS_DESC
        {
            get { return ResourceManager.GetString("TEXT_STATUS_DESC", resourceCulture); }
        }
        public static string TEXT_TEAM_BID_DOUBLE_BLIND_NIL
        {
            get { return ResourceManager.GetString("TEXT_TEAM_BID_DOUBLE_BLIND_NIL", resourceCulture); }
        }
        public static string TEXT_TEAM_BID_DOUBLE_NIL
        {
            get { return ResourceManager.GetString("TEXT_TEAM_BID_DOUBLE_NIL", resourceCulture); }
        }
        public static string TEXT_TEAM_BIDS
        {
            get { return ResourceManager.GetString("TEXT_TEAM_BIDS", resourceCulture); }
        }
        public static string TEXT_TEAM_BIDS2
        {
            get { return ResourceManager.GetString("TEXT_TEAM_BIDS2", resourceCulture); }
        }
        public static string TEXT_TEAM_BIDS3
        {
            get { return ResourceManager.GetString("TEXT_TEAM_BIDS3", resourceCulture); }
        }
        public static string TEXT_TEAMID
        {
            get { return ResourceManager.GetString("TEXT_TEAMID", resourceCulture); }
        }
        public static string TEXT_THEIR_TEAM
        {
            get { return ResourceManager.GetString("TEXT_THEIR_TEAM", resourceCulture); }
        }
        public static string TEXT_TO_PASS
        {
            get { return ResourceManager.GetString("TEXT_TO_PASS", resourceCulture); }
        }
        public static string TEXT_TOGGLE_READY
        {
            get { return ResourceManager.GetString("TEXT_TOGGLE_READY", resourceCulture); }
        }
        public static string TEXT_TRIAL_MODE_INFO
        {
            get { return ResourceManager.GetString("TEXT_TRIAL_MODE_INFO", resourceCulture); }
        }
        public static string TEXT_UNKNOWN
        {
            get { return ResourceManager.GetString("TEXT_UNKNOWN", resourceCulture); }
        }
        public static string TEXT_US
        {
            get { return ResourceManager.GetString("TEXT_US", resourceCulture); }
        }
        public static string TEXT_WHISTRULES
        {
            get { return ResourceManager.GetString("TEXT_WHISTRULES", resourceCulture); }
        }
        public static string TEXT_WHISTRULES_TEXT
        {
            get { return ResourceManager.GetString("TEXT_WHISTRULES_TEXT", resourceCulture); }
        }
        public static string TEXT_YES
        {
            get { return ResourceManager.GetString("TEXT_YES", resourceCulture); }
        }
        public static string TEXT_YOU_BID
        {
            get { return ResourceManager.GetString("TEXT_YOU_BID", resourceCulture); }
        }
        public static string TEXT_YOU_BLIND_BID
        {
            get { return ResourceManager.GetString("TEXT_YOU_BLIND_BID", resourceCulture); }
        }
        public static string TEXT_YOUR_TEAM
        {
            get { return ResourceManager.GetString("TEXT_YOUR_TEAM", resourceCulture); }
        }
    }
}
