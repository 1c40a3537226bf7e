using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BeltaRo.Input
{
	/// <summary>
	/// Reads the keyboard and the four pads once per frame, in Scan, and then lets the gamepads
	/// made on it turn that into button events. It also keeps the states read before the last
	/// Scan (or, before any Scan, when it was made), so a gamepad knows what was already held.
	/// </summary>
	public class InputEventManager
	{
		#region Member Vars:
		private KeyboardState m_keyboard;
		private KeyboardState m_prevKeyboard;
		private GamePadState[] m_pads = new GamePadState[4];
		private GamePadState[] m_prevPads = new GamePadState[4];
		#endregion

		#region Constructors:
		public InputEventManager()
		{
			Poll();
		}
		#endregion

		#region Events:
		/// <summary>
		/// Raised at the end of each Scan, once the new states are in.
		/// </summary>
		internal event Action OnScanned;
		#endregion

		#region Public Methods:
		/// <summary>
		/// Reads the keyboard and the pads; the gamepads raise their button events from here.
		/// </summary>
		public void Scan()
		{
			Poll();
			if (OnScanned != null)
			{
				OnScanned();
			}
		}

		/// <summary>
		/// The keyboard as the last Scan read it, or as the one before read it.
		/// </summary>
		internal KeyboardState GetKeyboard(bool bPrevious)
		{
			return bPrevious ? m_prevKeyboard : m_keyboard;
		}

		/// <summary>
		/// A pad as the last Scan read it, or as the one before read it.
		/// </summary>
		internal GamePadState GetGamePad(PlayerIndex playerIndex, bool bPrevious)
		{
			return bPrevious ? m_prevPads[(int)playerIndex] : m_pads[(int)playerIndex];
		}
		#endregion

		#region Private Methods:
		private void Poll()
		{
			m_prevKeyboard = m_keyboard;
			m_keyboard = Keyboard.GetState();
			for (int i = 0; i < m_pads.Length; i++)
			{
				m_prevPads[i] = m_pads[i];
				m_pads[i] = GamePad.GetState((PlayerIndex)i);
			}
		}
		#endregion
	}
}
