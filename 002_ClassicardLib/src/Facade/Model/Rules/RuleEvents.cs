/*
 * Numbers the events the rules report. RuleEvent holds the outcomes every rule set shares, 0 to 8,
 * and each rule set's subclass adds its own from CUSTOM_EVENTS_BASE (8192) up, far above the
 * shared ones. Every subclass starts at the same base, so the same number means different events
 * in different rule sets.
 */
namespace ClassicardLib.Facade.Model.Rules
{
	public class RuleEvent
	{
		public const int WIN						= 0;
		public const int SURVIVE					= 1;
		public const int LOSS						= 2;
        public const int UNDERBID					= 3;
        public const int RIGHTONBID					= 4;
        public const int OVERBID					= 5;

        public const int THERE_MIGHT_BE_CAKE		= 6;
        public const int A_SLICE_OF_HEAVEN			= 7;
        public const int THE_CAKE_IS_REAL			= 8;

        /// <summary>
        /// Start of the rule-set-specific range; each subclass adds its offsets to this.
        /// </summary>
        public const int CUSTOM_EVENTS_BASE			= 8192;
	}

	public class RuleEventEuchre : RuleEvent
	{
		/// <summary>
		/// Euchre's events take 8192 to 8195.
		/// </summary>
		public const int ONE_MAN_ARMY				= CUSTOM_EVENTS_BASE + 0;
		public const int EUCHRE						= CUSTOM_EVENTS_BASE + 1;
		public const int SUPER_EUCHRE				= CUSTOM_EVENTS_BASE + 2;
		public const int HAIL_TO_THE_KING			= CUSTOM_EVENTS_BASE + 3;
	}

	public class RuleEventHearts : RuleEvent
	{
        /// <summary>
        /// This is 8192, while RuleEventSpades.SHOOT_THE_MOON is 8194: the same name with different
        /// values.
        /// </summary>
        public const int SHOOT_THE_MOON             = CUSTOM_EVENTS_BASE + 0;
        public const int SHOOT_THE_SUN              = CUSTOM_EVENTS_BASE + 1;
        public const int FLAWLESS_VICTORY           = CUSTOM_EVENTS_BASE + 2;
        public const int STEAMROLLED                = CUSTOM_EVENTS_BASE + 3;
	}

	public class RuleEventOhHell : RuleEvent
	{
		public const int LUCKY_GUESS				= CUSTOM_EVENTS_BASE + 0;
		public const int GOOD_GUESS					= CUSTOM_EVENTS_BASE + 1;
		public const int THE_SEER					= CUSTOM_EVENTS_BASE + 2;
		public const int PRECOGNITIVE				= CUSTOM_EVENTS_BASE + 3;
		public const int GOT_ALL_TRICKS				= CUSTOM_EVENTS_BASE + 4;
		public const int WIN_BID_TWO				= CUSTOM_EVENTS_BASE + 5;
		public const int WIN_BID_SIX				= CUSTOM_EVENTS_BASE + 6;
	}

	public class RuleEventSpades : RuleEvent
	{
		public const int DOUBLE_NIL					= CUSTOM_EVENTS_BASE + 0;
		public const int DOUBLE_BLIND_NIL			= CUSTOM_EVENTS_BASE + 1;
		public const int SHOOT_THE_MOON				= CUSTOM_EVENTS_BASE + 2;
		public const int BLIND_SHOOT_THE_MOON		= CUSTOM_EVENTS_BASE + 3;
		public const int SANDBAGGED					= CUSTOM_EVENTS_BASE + 4;
	}

	public class RuleEventWhistKnockout : RuleEvent
	{
		public const int DOGSLIFE					= CUSTOM_EVENTS_BASE + 0;
		public const int GOODSTART					= CUSTOM_EVENTS_BASE + 1;
		public const int KNOCKOUTTWO				= CUSTOM_EVENTS_BASE + 2;
		public const int KISHORT					= CUSTOM_EVENTS_BASE + 3;
		/// <summary>
		/// Offset 5 makes this 8197, and no name in this class has 8196.
		/// </summary>
		public const int LONGDRAG					= CUSTOM_EVENTS_BASE + 5;
	}

	public class RuleEventWhistRomanian : RuleEvent
	{
		/// <summary>
		/// These five repeat RuleEventOhHell's names and values, 8192 to 8196.
		/// </summary>
		public const int LUCKY_GUESS				= CUSTOM_EVENTS_BASE + 0;
		public const int GOOD_GUESS					= CUSTOM_EVENTS_BASE + 1;
		public const int THE_SEER					= CUSTOM_EVENTS_BASE + 2;
		public const int PRECOGNITIVE				= CUSTOM_EVENTS_BASE + 3;
		public const int GOT_ALL_TRICKS				= CUSTOM_EVENTS_BASE + 4;
	}
}
