using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BeltaRo.Input
{
	/// <summary>
	/// Turns the pads and keys mapped to it into VirtualButtons: on every Scan of its
	/// InputEventManager it raises OnButtonStatusChanged for each button that went down or up. A
	/// button is down while any of its keys or any mapped pad holds it. Buttons already held when
	/// it starts raise no press (only their release). While ButtonRepeatEnabled, a held button is
	/// pressed again after RepeatDelay frames and then every RepeatRate frames.
	/// </summary>
	public class VirtualGamepad : IVirtualGamepad
	{
		#region Member Vars:
		/// <summary>
		/// How far the left stick has to lean for a Joystick* button.
		/// </summary>
		private const float STICK_THRESHOLD = 0.5f;

		/// <summary>
		/// The pad's buttons and what they map to; the left trigger and the big button are the
		/// developer buttons the keyboard's F and H also give.
		/// </summary>
		private static readonly Buttons[] g_padButtons = new Buttons[]
		{
			Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.Start,
			Buttons.LeftShoulder, Buttons.RightShoulder, Buttons.RightTrigger,
			Buttons.LeftStick, Buttons.RightStick,
			Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight,
			Buttons.LeftTrigger, Buttons.BigButton,
		};
		private static readonly VirtualButtons[] g_padButtonMap = new VirtualButtons[]
		{
			VirtualButtons.BtnA, VirtualButtons.B, VirtualButtons.X, VirtualButtons.BtnY, VirtualButtons.BtnBack, VirtualButtons.BtnStart,
			VirtualButtons.BtnL1, VirtualButtons.BtnR1, VirtualButtons.BtnR2,
			VirtualButtons.BtnLThumb, VirtualButtons.BtnRThumb,
			VirtualButtons.BtnDPadUp, VirtualButtons.BtnDPadDown, VirtualButtons.BtnDPadLeft, VirtualButtons.BtnDPadRight,
			VirtualButtons.BtnDebug2, VirtualButtons.BtnDebug3,
		};

		private static readonly int g_buttonCount = CountButtons();

		private struct KeyMapping
		{
			public Keys Key;
			public VirtualButtons Button;
		}

		private InputEventManager m_mgr;
		private List<PlayerIndex> m_players = new List<PlayerIndex>();
		private List<KeyMapping> m_keys = new List<KeyMapping>();

		private bool[] m_down = new bool[g_buttonCount];
		private bool[] m_now = new bool[g_buttonCount];
		private int[] m_repeatLeft = new int[g_buttonCount];
		private bool m_bStarted = false;

		private bool m_bButtonRepeat = false;
		private int m_repeatDelay = 30;
		private int m_repeatRate = 6;
		private PlayerIndex m_lastPlayer = PlayerIndex.One;
		#endregion

		#region Constructors:
		/// <summary>
		/// Listens to the manager's Scan; no pad or key is mapped yet.
		/// </summary>
		public VirtualGamepad(InputEventManager mgr)
		{
			m_mgr = mgr;
			m_mgr.OnScanned += Update;
		}
		#endregion

		#region Properties:
		public event DOnButtonStatusChanged OnButtonStatusChanged;

		public bool ButtonRepeatEnabled
		{
			get { return m_bButtonRepeat; }
			set { m_bButtonRepeat = value; }
		}

		/// <summary>
		/// Frames a button is held before its first repeat (30, half a second).
		/// </summary>
		public int RepeatDelay
		{
			get { return m_repeatDelay; }
			set { m_repeatDelay = Math.Max(1, value); }
		}

		/// <summary>
		/// Frames between the repeats that follow (6, ten a second).
		/// </summary>
		public int RepeatRate
		{
			get { return m_repeatRate; }
			set { m_repeatRate = Math.Max(1, value); }
		}

		/// <summary>
		/// True when one of the pads it listens to was connected at the last Scan; after
		/// SYS_SetControllingPlayerNow that is the controlling pad.
		/// </summary>
		public bool IsConnected
		{
			get
			{
				foreach (PlayerIndex player in m_players)
				{
					if (m_mgr.GetGamePad(player, false).IsConnected)
					{
						return true;
					}
				}
				return false;
			}
		}
		#endregion

		#region Public Methods:
		/// <summary>
		/// Listens to a pad, with its buttons mapped as the pad's layout has them (A to BtnA, the
		/// D-pad to BtnDPad*, the left stick to Joystick*, the shoulders to BtnL1/BtnR1, the right
		/// trigger to BtnR2, the sticks pressed in to BtnLThumb/BtnRThumb, the left trigger and the big
		/// button to BtnDebug2/BtnDebug3).
		/// </summary>
		public void AddMapping(PlayerIndex playerIndex)
		{
			if (!m_players.Contains(playerIndex))
			{
				m_players.Add(playerIndex);
			}
		}

		/// <summary>
		/// Maps a key to a button; a key may map to several buttons and several keys to one.
		/// </summary>
		public void AddMapping(Keys key, VirtualButtons btn)
		{
			foreach (KeyMapping mapping in m_keys)
			{
				if (mapping.Key == key && mapping.Button == btn)
				{
					return;
				}
			}
			KeyMapping newMapping;
			newMapping.Key = key;
			newMapping.Button = btn;
			m_keys.Add(newMapping);
		}

		/// <summary>
		/// Makes the pad that pressed a button last (pad One if none has) the only pad it listens
		/// to, and returns it.
		/// </summary>
		public PlayerIndex SYS_SetControllingPlayerNow()
		{
			m_players.Clear();
			m_players.Add(m_lastPlayer);
			return m_lastPlayer;
		}
		#endregion

		#region Private Methods:
		private static int CountButtons()
		{
			int max = 0;
			foreach (VirtualButtons btn in Enum.GetValues(typeof(VirtualButtons)))
			{
				max = Math.Max(max, (int)btn);
			}
			return max + 1;
		}

		/// <summary>
		/// Called by the manager's Scan: works out which buttons are down and raises the changes,
		/// in the order of VirtualButtons.
		/// </summary>
		private void Update()
		{
			if (!m_bStarted)
			{
				// What was held before the first Scan counts as already down.
				m_bStarted = true;
				ReadButtons(m_down, true);
			}
			ReadButtons(m_now, false);

			for (int i = 0; i < g_buttonCount; i++)
			{
				if (m_now[i] && !m_down[i])
				{
					m_down[i] = true;
					m_repeatLeft[i] = m_repeatDelay;
					Raise((VirtualButtons)i, true);
				}
				else if (!m_now[i] && m_down[i])
				{
					m_down[i] = false;
					Raise((VirtualButtons)i, false);
				}
				else if (m_now[i] && m_bButtonRepeat && --m_repeatLeft[i] <= 0)
				{
					m_repeatLeft[i] = m_repeatRate;
					Raise((VirtualButtons)i, true);
				}
			}
		}

		/// <summary>
		/// Fills buttons from the mapped keys and pads, as the last Scan or the one before read
		/// them. Reading the last Scan also notes the pad of each new press.
		/// </summary>
		private void ReadButtons(bool[] buttons, bool bPrevious)
		{
			Array.Clear(buttons, 0, buttons.Length);

			KeyboardState keyboard = m_mgr.GetKeyboard(bPrevious);
			foreach (KeyMapping mapping in m_keys)
			{
				if (keyboard.IsKeyDown(mapping.Key))
				{
					buttons[(int)mapping.Button] = true;
				}
			}

			foreach (PlayerIndex player in m_players)
			{
				GamePadState pad = m_mgr.GetGamePad(player, bPrevious);
				if (!pad.IsConnected)
				{
					continue;
				}
				for (int i = 0; i < g_padButtons.Length; i++)
				{
					if (pad.IsButtonDown(g_padButtons[i]))
					{
						SetFromPad(buttons, g_padButtonMap[i], player, bPrevious);
					}
				}
				Vector2 stick = pad.ThumbSticks.Left;
				if (stick.Y > STICK_THRESHOLD) SetFromPad(buttons, VirtualButtons.JoystickUp, player, bPrevious);
				if (stick.Y < -STICK_THRESHOLD) SetFromPad(buttons, VirtualButtons.JoystickDown, player, bPrevious);
				if (stick.X < -STICK_THRESHOLD) SetFromPad(buttons, VirtualButtons.JoystickLeft, player, bPrevious);
				if (stick.X > STICK_THRESHOLD) SetFromPad(buttons, VirtualButtons.JoystickRight, player, bPrevious);
			}
		}

		private void SetFromPad(bool[] buttons, VirtualButtons btn, PlayerIndex player, bool bPrevious)
		{
			if (!bPrevious && !m_down[(int)btn])
			{
				m_lastPlayer = player;
			}
			buttons[(int)btn] = true;
		}

		/// <summary>
		/// An exception from a handler goes on to the caller of Scan; ViewMgr guards its views
		/// itself.
		/// </summary>
		private void Raise(VirtualButtons btn, bool bPressed)
		{
			if (OnButtonStatusChanged != null)
			{
				OnButtonStatusChanged(btn, bPressed);
			}
		}
		#endregion
	}
}
