// Stand-in for the XNA Framework 3.x input (shared/DESIGN.md §2). Pad One is connected and is
// driven by the StandIn input lines; pads Two to Four are not connected; the keyboard reports no
// keys.
using System;

namespace Microsoft.Xna.Framework.Input
{
	[Flags]
	public enum Buttons
	{
		DPadUp = 1,
		DPadDown = 2,
		DPadLeft = 4,
		DPadRight = 8,
		Start = 16,
		Back = 32,
		LeftStick = 64,
		RightStick = 128,
		LeftShoulder = 256,
		RightShoulder = 512,
		BigButton = 2048,
		A = 4096,
		B = 8192,
		X = 16384,
		Y = 32768,
		RightTrigger = 4194304,
		LeftTrigger = 8388608
	}

	public enum ButtonState
	{
		Released,
		Pressed
	}

	public struct GamePadButtons
	{
		Buttons m_buttons;

		public GamePadButtons(Buttons buttons)
		{
			m_buttons = buttons;
		}

		ButtonState Of(Buttons button) { return (m_buttons & button) != 0 ? ButtonState.Pressed : ButtonState.Released; }

		public ButtonState A { get { return Of(Buttons.A); } }
		public ButtonState B { get { return Of(Buttons.B); } }
		public ButtonState X { get { return Of(Buttons.X); } }
		public ButtonState Y { get { return Of(Buttons.Y); } }
		public ButtonState Back { get { return Of(Buttons.Back); } }
		public ButtonState Start { get { return Of(Buttons.Start); } }
		public ButtonState BigButton { get { return Of(Buttons.BigButton); } }
		public ButtonState LeftShoulder { get { return Of(Buttons.LeftShoulder); } }
		public ButtonState RightShoulder { get { return Of(Buttons.RightShoulder); } }
		public ButtonState LeftStick { get { return Of(Buttons.LeftStick); } }
		public ButtonState RightStick { get { return Of(Buttons.RightStick); } }
	}

	public struct GamePadDPad
	{
		Buttons m_buttons;

		public GamePadDPad(Buttons buttons)
		{
			m_buttons = buttons;
		}

		ButtonState Of(Buttons button) { return (m_buttons & button) != 0 ? ButtonState.Pressed : ButtonState.Released; }

		public ButtonState Up { get { return Of(Buttons.DPadUp); } }
		public ButtonState Down { get { return Of(Buttons.DPadDown); } }
		public ButtonState Left { get { return Of(Buttons.DPadLeft); } }
		public ButtonState Right { get { return Of(Buttons.DPadRight); } }
	}

	public struct GamePadThumbSticks
	{
		/// <summary>
		/// Both sticks always read zero here, while XNA reports each stick's position with axes
		/// from -1 to 1.
		/// </summary>
		public Vector2 Left { get { return Vector2.Zero; } }
		public Vector2 Right { get { return Vector2.Zero; } }
	}

	public struct GamePadTriggers
	{
		float m_left;
		float m_right;

		public GamePadTriggers(float left, float right)
		{
			m_left = left;
			m_right = right;
		}

		public float Left { get { return m_left; } }
		public float Right { get { return m_right; } }
	}

	public struct GamePadState
	{
		Buttons m_buttons;
		bool m_bConnected;

		internal GamePadState(Buttons buttons, bool connected)
		{
			m_buttons = buttons;
			m_bConnected = connected;
		}

		public bool IsConnected { get { return m_bConnected; } }
		public GamePadButtons Buttons { get { return new GamePadButtons(m_buttons); } }
		public GamePadDPad DPad { get { return new GamePadDPad(m_buttons); } }
		public GamePadThumbSticks ThumbSticks { get { return new GamePadThumbSticks(); } }
		public GamePadTriggers Triggers
		{
			get
			{
				// The triggers are all-or-nothing here, 0 or 1 from the trigger bits, whereas XNA
				// gives analogue values from 0 to 1.
				return new GamePadTriggers((m_buttons & Input.Buttons.LeftTrigger) != 0 ? 1f : 0f,
					(m_buttons & Input.Buttons.RightTrigger) != 0 ? 1f : 0f);
			}
		}

		public bool IsButtonDown(Buttons button)
		{
			return (m_buttons & button) == button;
		}

		public bool IsButtonUp(Buttons button)
		{
			return !IsButtonDown(button);
		}
	}

	public static class GamePad
	{
		public static GamePadState GetState(PlayerIndex playerIndex)
		{
			bool connected = StandIn.IsConnected(playerIndex);
			// Only pad One ever gets pressed buttons. Any other connected pad reports none.
			return new GamePadState(connected && playerIndex == PlayerIndex.One ? StandIn.PressedButtons : 0, connected);
		}

		public static bool SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
		{
			// The motor speeds are ignored, and nothing vibrates.
			return StandIn.IsConnected(playerIndex);
		}
	}

	public enum Keys
	{
		None = 0,
		Back = 8,
		Tab = 9,
		Enter = 13,
		Escape = 27,
		Space = 32,
		PageUp = 33,
		PageDown = 34,
		End = 35,
		Home = 36,
		Left = 37,
		Up = 38,
		Right = 39,
		Down = 40,
		Delete = 46,
		D0 = 48, D1, D2, D3, D4, D5, D6, D7, D8, D9,
		A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		F1 = 112, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		LeftShift = 160,
		RightShift = 161,
		LeftControl = 162,
		RightControl = 163,
		LeftAlt = 164,
		RightAlt = 165
	}

	public enum KeyState
	{
		Up,
		Down
	}

	public struct KeyboardState
	{
		/// <summary>
		/// No key is ever down here, unlike XNA, which reads the keyboard.
		/// </summary>
		public bool IsKeyDown(Keys key)
		{
			return false;
		}

		public bool IsKeyUp(Keys key)
		{
			return true;
		}

		public Keys[] GetPressedKeys()
		{
			return new Keys[0];
		}

		public KeyState this[Keys key]
		{
			get { return KeyState.Up; }
		}
	}

	public static class Keyboard
	{
		public static KeyboardState GetState()
		{
			return new KeyboardState();
		}

		public static KeyboardState GetState(PlayerIndex playerIndex)
		{
			return new KeyboardState();
		}
	}
}
