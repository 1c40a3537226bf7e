/*
 * Global record of which gamepad player controls the game, with events announcing changes.
 * SYS_SetControllingPlayer stores the index as both current and last and raises
 * OnControllingPlayerSet. SYS_ClearControllingPlayer falls back to PlayerIndex.One, drops the set
 * flag and raises OnControllingPlayerCleared, leaving LastControllingPlayer unchanged.
 */
using Microsoft.Xna.Framework;

namespace Libs.Util
{
	public class InputConfig
	{
		static PlayerIndex	m_controlingPlayer			= PlayerIndex.One;
		/// <summary>
		/// Survives a clear, so code can still find who controlled last.
		/// </summary>
		static PlayerIndex	m_lastControlingPlayer		= PlayerIndex.One;
		static bool			m_bControllingPlayerSet		= false;

		static DOnControllingPlayerSet		m_eventOnControllingPlayerSet;
		static DOnControllingPlayerCleared	m_eventOnControllingPlayerCleared;

		public static PlayerIndex		ControllingPlayer			{ get { return m_controlingPlayer; } }
		public static PlayerIndex		LastControllingPlayer		{ get { return m_lastControlingPlayer; } }
		public static bool				HasControllingPlayer		{ get { return m_bControllingPlayerSet; } }

		public static event DOnControllingPlayerSet OnControllingPlayerSet
		{
			add { m_eventOnControllingPlayerSet += value; }
			remove { m_eventOnControllingPlayerSet -= value; }
		}

		public static event DOnControllingPlayerCleared OnControllingPlayerCleared
		{
			add { m_eventOnControllingPlayerCleared += value; }
			remove { m_eventOnControllingPlayerCleared -= value; }
		}

		public static void SYS_SetControllingPlayer(PlayerIndex playerIdx)
		{
			m_controlingPlayer = playerIdx;
			m_lastControlingPlayer = playerIdx;
			m_bControllingPlayerSet = true;

			// Raised after the fields change, so handlers read the new state.
			if (m_eventOnControllingPlayerSet != null)
				m_eventOnControllingPlayerSet(m_controlingPlayer);
		}
		public static void SYS_ClearControllingPlayer()
		{
			// One is only a placeholder after a clear; HasControllingPlayer tells it apart from a
			// real choice.
			m_controlingPlayer = PlayerIndex.One;
			m_bControllingPlayerSet = false;

			if (m_eventOnControllingPlayerCleared != null)
				m_eventOnControllingPlayerCleared();
		}
	}
}
