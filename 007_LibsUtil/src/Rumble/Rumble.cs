using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Libs.Util.Rumble
{
	/// <summary>
	/// LastEntry is not a real setting; it marks "keep the current setting" for StartRumble.
	/// </summary>
	public enum GameOptionRumbleSetting
	{
		Off,
		Low,
		Medium,
		High,
		LastEntry,
		Full = High,
		MediumRumble = Medium,
		MostIntense = High
	}

	public class Rumble
	{
		// Private members:
		GameOptionRumbleSetting m_settings;
		/// <summary>
		/// One frame countdown per controller, indexed 0 to 3; 0 means not rumbling.
		/// </summary>
		int[]					m_rumbleTimer	= new int[4];

		public Rumble()
		{
			m_settings = GameOptionRumbleSetting.Medium;
		}

		// Setter and getter functions for rumbly options
		public GameOptionRumbleSetting Settings
		{
			get { return m_settings; }
			set { m_settings = value; }
		}

		// reguarly update the vibrations
		// if there is an object with a timer over 0, decrease it by 1 and stop vibrating
		public void Update()
		{
			for (int i = 0; i < m_rumbleTimer.Count(); i++)
			{
				int count = m_rumbleTimer[i];

				if (count == 1)
				{
					count = 0;
					GamePad.SetVibration(toIdx(i), 0.0f, 0.0f);
				}

				if (count > 1)
				{
					count--;
				}

				m_rumbleTimer[i] = count;
			}
		}

		public void StartRumble(PlayerIndex playerIdx)
		{
			StartRumble(playerIdx, GameOptionRumbleSetting.LastEntry);
		}
		// Start the rumbling for the first time
		// Set each motor to a level depending on settings defined by user
		public void StartRumble(PlayerIndex playerIdx, GameOptionRumbleSetting settings)
		{
			if (settings < GameOptionRumbleSetting.LastEntry)
				m_settings = settings;

			int idx = toIdx(playerIdx);

			int count = m_rumbleTimer[idx];

			if (count == 0)
			{
				// declair the two vibrations and a counter to know when to stop
				float lowerFrequency = 0;
				float upperFrequency = 0;
				switch (m_settings)
				{
					case GameOptionRumbleSetting.Off:
						break;

					case GameOptionRumbleSetting.Low:
						lowerFrequency = 0.8f;
						count = 6;
						break;

					case GameOptionRumbleSetting.Medium:
						upperFrequency = 0.5f;
						count = 8;
						break;

					case GameOptionRumbleSetting.High:
						upperFrequency = 1f;
						lowerFrequency = 1f;
						count = 20;
						break;
				}

				// With Off the timer stays 0 and no vibration call is made.
				if (count > 0)
				{
					GamePad.SetVibration(playerIdx, lowerFrequency, upperFrequency);
				}
			}

			m_rumbleTimer[idx] = count;
		}

		public void ResetRumble()
		{
			// Stop all rumbling
			for (int i = 0; i < 4; ++i)
			{
				m_rumbleTimer[i] = 0;
				GamePad.SetVibration(toIdx(i), 0.0f, 0.0f);
			}
		}

		/// <summary>
		/// Any index past Three, including out-of-range values, maps to the last slot.
		/// </summary>
		int toIdx(PlayerIndex idx)
		{
			switch (idx)
			{
				case PlayerIndex.One:
					return 0;
				case PlayerIndex.Two:
					return 1;
				case PlayerIndex.Three:
					return 2;
				default:
					return 3;
			}
		}

		PlayerIndex toIdx(int idx)
		{
			switch (idx)
			{
				case 0:
					return PlayerIndex.One;
				case 1:
					return PlayerIndex.Two;
				case 2:
					return PlayerIndex.Three;
				default:
					return PlayerIndex.Four;
			}
		}
	}
}
