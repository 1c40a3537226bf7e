using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Net;
using Libs.Util;

namespace ClassicardLib
{
	/// <summary>
	/// This class can act as a central configuration.
	/// </summary>
	public class Config
	{
		#region Build Configuration

		/// <summary>
		/// Build-time switches; zero simulated local players leaves simulation off.
		/// </summary>
		static bool g_debugMonitorControllers = false;

		static int g_simLocalPlayerCount = 0;
		#endregion

		#region Menues, User Interface

		/// <summary>
		/// Constant as to time menu transition runs,
		/// therefor also it's speed.
		/// </summary>
		static int g_menuTransitionSteps = (int)Util.SecondsToMsec(0.4);

		/// <summary>
		/// Used for misc things for about half a second for example.
		/// </summary>
		static int g_transitionSteps = (int)Util.SecondsToMsec(0.4);

		/// <summary>
		/// Used for misc things for a second for example.
		/// </summary>
		static int g_slowTransitionSteps = (int)Util.SecondsToMsec(0.8);
		#endregion

		#region Delays, Latency

		/// <summary>
		/// Ai delay default.
		/// </summary>
		static int g_defaultAIThinkDelay = (int)Util.SecondsToMsec(0.8);

		/// <summary>
		/// Lookup delays, these define how quickly game moves...
		/// </summary>
		static int g_defaultTrickDelay = (int)Util.SecondsToMsec(1);
		/// <summary>
		/// 3 s, that is 3000 ms, of pause at round end.
		/// </summary>
		static int g_defaultEndRoundDelay = (int)Util.SecondsToMsec(3);
		/// <summary>
		/// 3 s, that is 3000 ms, allowed for dealing.
		/// </summary>
		static int g_defaultCardDealingDelay = (int)Util.SecondsToMsec(3);
		#endregion

		#region Session Defaults

		static NetworkSessionType g_defaultSessionType = NetworkSessionType.PlayerMatch;
		static bool g_bDefaultForceCenterMenuX = false;
		static bool g_bDefaultForceCenterMenuY = false;
		#endregion

		#region Options

		// Defaults for new accounts...
		static float g_defaultMusicVolume = 0.4f;
		/// <summary>
		/// Volumes lie between 0 and 1.
		/// </summary>
		static float g_defaultSoundFxVolume = 0.8f;

		#endregion

		#region Getters

		/// <summary>
		/// Delays, in ms; the server counts them in ticks (see GameWorld.Sleep).
		/// </summary>
		public static int DefaultAIThinkDelay { get { return g_defaultAIThinkDelay; } }
		public static int DefaultTrickDelay { get { return g_defaultTrickDelay; } }
		public static int DefaultEndRoundDelay { get { return g_defaultEndRoundDelay; } }
		public static int DefaultCardDealingDelay { get { return g_defaultCardDealingDelay; } }

		/// <summary>
		/// Length of a menu transition, in ms; GameMenuConfig counts it in ticks.
		/// </summary>
		public static int MenuTransitionSteps { get { return g_menuTransitionSteps; } }
		public static bool DefaultForceCenterMenuX { get { return g_bDefaultForceCenterMenuX; } }
		public static bool DefaultForceCenterMenuY { get { return g_bDefaultForceCenterMenuY; } }
		public static bool DebugMonitorControllers { get { return g_debugMonitorControllers; } }
		public static NetworkSessionType DefaultSessionType { get { return g_defaultSessionType; } }

		public static float DefaultMusicVolume { get { return g_defaultMusicVolume; } }
		public static float DefaultSoundFxVolume { get { return g_defaultSoundFxVolume; } }

		#endregion
	}
}
