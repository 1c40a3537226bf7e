using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Libs.Render;
using Libs.Net.Concepts.Facade;

using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using BeltaRo.Container;
using BeltaRo.Render;
using BeltaRo.Transition;

using ClassicardLib.Client.View.Transition;

namespace ClassicardLib.Client.View.Game
{
	/// <summary>
	/// Lobby overlay; State chooses whether the player is browsing, changing seats or picking a
	/// player to kick.
	/// </summary>
	class GameLobby
	{
		enum State
		{
			Inactive,
			Normal,
			ChangeSeat,
			KickPlayer
		}

		const int FONT_YDOWN_ADJUST = 3;
		const int EXTRA_SAFE = 20;
		const int BUTTON_SIZE = 40;

		FullscreenDim			m_fullscreenDim;
		PlayerScoreHUD[]		m_playerScoreHUD;

		IGameTextureManager		m_texMgr;
		IGame					m_game;
		byte					m_connId;

		TransitionVector4		m_color;
		
		TransitionVector4		m_colorText;
		TransitionVector4		m_colorTextContext;
		TransitionVector4		m_colorTextKick;
		TransitionState			m_transitionStateArrow;

		TransitionValue			m_showUI;

		Rectangle				m_safeArea;

		BlackBar				m_blackBar;

		State	m_state = State.Inactive;

		int		m_selectedPlayerId;
		int		m_playerId;

		bool	m_bShowUI;

		public bool ShowUI
		{
			get { return m_bShowUI; }

			set
			{
				m_bShowUI	= value;
				// The UI transition target follows the flag: 1 when shown and 0 when hidden.
				m_showUI.Value = value ? 1f : 0f;
			}
		}
	}
}
