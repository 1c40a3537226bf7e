/*
 * Holds the dev menu's switches. Changing AIPlay or Invisible to a new value raises a pending
 * flag, UpdateAFK or UpdateInvisible. That flag stays set until UpdateAFKDone or
 * UpdateInvisibleDone clears it, so a reader polls the flag, applies the change, then calls the
 * matching Done method. Setting the same value again raises nothing. AutoPlay and ShowShadowStats
 * are plain switches with no flag.
 */
using Microsoft.Xna.Framework;

using ClassicardLib.Client.Persistence;

using BeltaRo.Input;

namespace ClassicardLib.Client.View.Menu
{
	public class DevMenuOptions
	{
		private bool m_bAutoPlay = false;
		private bool m_bAIPlay = false;
		private bool m_bInvisible = false;
		private bool m_bUpdateAFK = false;
		private bool m_bUpdateInvisible = false;
		private bool m_bShowShadowStats = false;

		public bool AutoPlay
		{
			get
			{
				return m_bAutoPlay;
			}
			set
			{
				m_bAutoPlay = value;
			}
		}

		public bool AIPlay
		{
			get
			{
				return m_bAIPlay;
			}

			set
			{
				if (value != m_bAIPlay)
				{
					m_bAIPlay = value;
					m_bUpdateAFK = true;
				}
			}
		}

		public bool Invisible
		{
			get
			{
				return m_bInvisible;
			}
			set
			{
				if (value != m_bInvisible)
				{
					m_bInvisible = value;
					m_bUpdateInvisible = true;
				}
			}
		}

		public bool ShowShadowStats
		{
			get
			{
				return m_bShowShadowStats;
			}
			set
			{
				m_bShowShadowStats = value;
			}
		}

		public bool UpdateAFK
		{
			get
			{
				return m_bUpdateAFK;
			}
		}

		public bool UpdateInvisible
		{
			get
			{
				return m_bUpdateInvisible;
			}
		}

		public void UpdateAFKDone()
		{
			m_bUpdateAFK = false;
		}

		public void UpdateInvisibleDone()
		{
			m_bUpdateInvisible = false;
		}
	}
}
