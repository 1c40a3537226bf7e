namespace Libs.Util
{
	/// <summary>
	/// Debug switches are compiled-in constants; each getter returns the harmless default unless
	/// debug or dev mode allows the value.
	/// </summary>
	public class Config
	{
		public enum Resolution
		{
			Auto,
			SD,
			HD720,
			HD1080,
			Xbox360,
			WindowsWide,
			WindowsWidePlus
		}

		private static bool	g_bDebugEnabled							= false;		// Debug related
		private static bool	g_debugSimulateTrialMode				= false;		// if enabled, game acts in trial mode
		private static bool g_debugIndicateTrialMode				= true;			// Debug related
		private static bool g_bFastPlayEnabled						= false;		// Used to play the game a little quicker at the expense of
																					// Not running as many game updates per second.
		private static Resolution g_debugForcedResolution			= Resolution.Auto;
		private static bool	g_bShowSafeArea							= false;		// Renders a debug outline or the safe tv area
		private static int g_bFastPlayUpdates						= 1;			// This is the number of updates performed by Update method
																					// DEBUG SETTING. DONT CHANGE

		private static bool m_bSYS_DevMode = g_bDebugEnabled;

		public static bool DebugEnabled
		{
			get { return g_bDebugEnabled; }
		}
		public static bool DebugIndicateTrialMode
		{
			get { return DebugEnabled && g_debugIndicateTrialMode; }
		}
		public static bool DebugSimulateTrialMode
		{
			get { return DebugEnabled && g_debugSimulateTrialMode; }
		}
		public static Resolution DebugForcedResolution
		{
			get { return DebugEnabled ? g_debugForcedResolution : Resolution.Auto; }
		}
		public static bool FastPlayEnabled
		{
			get { return ((DebugEnabled || m_bSYS_DevMode) ? g_bFastPlayEnabled : false); }
		}
		public static int FastPlayUpdates
		{
			// Returns 1 whenever fast play is off, so callers can always loop this many updates
			// per frame.
			get { return (FastPlayEnabled ? g_bFastPlayUpdates : 1); }
		}
		public static bool ShowSafeArea
		{
			get { return ((DebugEnabled || m_bSYS_DevMode) ? g_bShowSafeArea : false); }
		}
		public static bool IsDevMode
		{
			get { return m_bSYS_DevMode; }
		}

		#region System configuration methods:
		public static bool SYS_DevMode
		{
			set { m_bSYS_DevMode = value; }
		}
		public static bool SYS_FastPlayEnabled
		{
			// Ignored unless dev mode is already on, so set SYS_DevMode first.
			set { if (IsDevMode) g_bFastPlayEnabled = value; }
		}
		#endregion
	}
}
