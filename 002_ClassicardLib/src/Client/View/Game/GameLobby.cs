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
using BeltaRo.Input;
using Libs.UI;
using ViewStrings = ClassicardLib.Properties.Strings;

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

		const int ROW_HEIGHT = 90;

		SpriteBatch m_spriteBatch;
		SpriteFont m_font;

		/// <summary>
		/// The lobby of a multiplayer game as the connection connId sees it: the seats, with the
		/// players' HUDs in a column, and the buttons to start (the host), change seat and kick a
		/// gamer (the host).
		/// </summary>
		public GameLobby(GameBaseServices baseServices, IGame game, byte connId, PlayerScoreHUD[] playerScoreHUD, FullscreenDim fullscreenDim, Rectangle safeArea)
		{
			m_texMgr = baseServices.TexMgr;
			m_spriteBatch = baseServices.SpriteBatch;
			m_font = m_texMgr.Font;
			m_game = game;
			m_connId = connId;
			m_playerScoreHUD = playerScoreHUD;
			m_fullscreenDim = fullscreenDim;
			m_safeArea = safeArea;
			m_blackBar = new BlackBar(baseServices.Device);
			m_blackBar.Height = BUTTON_SIZE + 2 * EXTRA_SAFE;
			m_blackBar.Position = new Vector3(0, baseServices.Device.Viewport.Height / 2 - (safeArea.Bottom - m_blackBar.Height / 2), 0);
			m_showUI = new TransitionValue(20);
		}

		/// <summary>
		/// Up while the game waits in the lobby; a single player game starts by itself.
		/// </summary>
		public bool IsActive
		{
			get { return m_game.State == GameState.Lobby && !m_game.IsSinglePlayer; }
		}

		/// <summary>
		/// The host starts the game and kicks gamers: the gamer with the lowest connection id (the
		/// session's first).
		/// </summary>
		internal static bool IsHost(IGame game, byte connId)
		{
			byte lowest = 255;
			for (int i = 0; i < game.Players.Count; i++)
			{
				lowest = System.Math.Min(lowest, game.Players[i].ConnId);
			}
			return lowest == connId;
		}

		/// <summary>
		/// Opens the lobby when the game is in it (and closes it when not), and lines the HUDs up
		/// in seat order.
		/// </summary>
		public void Update()
		{
			if (!IsActive)
			{
				m_state = State.Inactive;
				ShowUI = false;
			}
			else if (m_state == State.Inactive)
			{
				m_state = State.Normal;
				ShowUI = true;
			}
			m_showUI.Update();
			if (m_state == State.Inactive)
			{
				return;
			}

			for (int i = 0; i < m_playerScoreHUD.Length; i++)
			{
				m_playerScoreHUD[i].Position = new Vector3(m_safeArea.X + m_safeArea.Width / 3, m_safeArea.Y + 2 * BUTTON_SIZE + i * ROW_HEIGHT, 0);
				m_playerScoreHUD[i].UpdateInfo(PlayerScoreHUD.FieldLocation.Right);
				if (m_playerScoreHUD[i].Player.ConnId == m_connId)
				{
					m_playerId = i;
				}
			}
		}

		/// <summary>
		/// Normal: A starts (host), X changes seat, Y kicks a gamer (host). Choosing a seat or a
		/// gamer: up and down move, A confirms, B goes back.
		/// </summary>
		public bool OnButtonStatusChanged(VirtualButtons btn, bool bPressed)
		{
			if (m_state == State.Inactive || !bPressed)
			{
				return m_state != State.Inactive;
			}
			int step = (btn == VirtualButtons.BtnDPadUp || btn == VirtualButtons.JoystickUp) ? -1
				: (btn == VirtualButtons.BtnDPadDown || btn == VirtualButtons.JoystickDown) ? 1 : 0;
			switch (m_state)
			{
				case State.Normal:
					if (btn == VirtualButtons.BtnA && IsHost(m_game, m_connId))
					{
						m_game.GameLobby.StartGame();
					}
					else if (btn == VirtualButtons.X)
					{
						m_selectedPlayerId = m_playerId;
						m_state = State.ChangeSeat;
					}
					else if (btn == VirtualButtons.BtnY && IsHost(m_game, m_connId) && NextKickable(m_playerId, 1) != m_playerId)
					{
						m_selectedPlayerId = NextKickable(m_playerId, 1);
						m_state = State.KickPlayer;
					}
					break;
				case State.ChangeSeat:
					m_selectedPlayerId = (m_selectedPlayerId + step + m_playerScoreHUD.Length) % m_playerScoreHUD.Length;
					if (btn == VirtualButtons.BtnA && m_game.Players[m_selectedPlayerId].IsAIControlled)
					{
						m_game.GameLobby.SelectSeat(m_connId, m_selectedPlayerId);
					}
					break;
				case State.KickPlayer:
					m_selectedPlayerId = step != 0 ? NextKickable(m_selectedPlayerId, step) : m_selectedPlayerId;
					if (btn == VirtualButtons.BtnA)
					{
						m_game.GameLobby.KickPlayer(m_game.Players[m_selectedPlayerId].ConnId);
					}
					break;
			}
			if (m_state != State.Normal && (btn == VirtualButtons.BtnA || btn == VirtualButtons.B))
			{
				m_state = State.Normal;
			}
			return true;
		}

		/// <summary>
		/// The next seat from idx in direction step that another gamer holds; idx when there is
		/// none.
		/// </summary>
		int NextKickable(int idx, int step)
		{
			int count = m_game.Players.Count;
			for (int i = 1; i < count; i++)
			{
				IPlayer player = m_game.Players[(idx + step * i + count * count) % count];
				if (!player.IsAIControlled && player.ConnId != m_connId)
				{
					return player.Id;
				}
			}
			return idx;
		}

		/// <summary>
		/// The caption, the seats' numbers (the chosen one in brackets) and HUDs, and the bar of
		/// buttons.
		/// </summary>
		public void Draw()
		{
			float alpha = m_showUI.Value;
			if (alpha < 0.001f)
			{
				return;
			}
			Color color = new Color(1.0f, 1.0f, 1.0f, alpha);
			string strCaption = m_state == State.ChangeSeat ? ViewStrings.TEXT_CHANGE_SEAT : m_state == State.KickPlayer ? ViewStrings.TEXT_KICK_PLAYER : ViewStrings.TEXT_LOBBY;
			m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
			m_spriteBatch.DrawString(m_texMgr.FontBig, strCaption, new Vector2(m_safeArea.X + m_safeArea.Width / 3, m_safeArea.Y), color);
			for (int i = 0; i < m_playerScoreHUD.Length; i++)
			{
				string strSeat = (i + 1).ToString();
				bool bChosen = m_state != State.Normal && m_state != State.Inactive && i == m_selectedPlayerId;
				Vector3 pos = m_playerScoreHUD[i].Position;
				m_spriteBatch.DrawString(m_font, bChosen ? "[" + strSeat + "]" : strSeat, new Vector2(pos.X - 3 * BUTTON_SIZE / 2, pos.Y), color);
			}
			m_spriteBatch.End();
			for (int i = 0; i < m_playerScoreHUD.Length; i++)
			{
				m_playerScoreHUD[i].Draw();
			}

			m_blackBar.Alpha = alpha * 0.6f;
			m_blackBar.Draw();
			if (m_state == State.Normal || m_state == State.Inactive)
			{
				DrawButtons(alpha, ButtonTexture.A, IsHost(m_game, m_connId) ? ViewStrings.TEXT_START_GAME : null, ButtonTexture.X, ViewStrings.TEXT_CHANGE_SEAT,
					ButtonTexture.Y, IsHost(m_game, m_connId) ? ViewStrings.TEXT_KICK_PLAYER : null);
			}
			else
			{
				DrawButtons(alpha, ButtonTexture.A, ViewStrings.TEXT_SELECT, ButtonTexture.B, ViewStrings.TEXT_BACK);
			}
		}

		/// <summary>
		/// The buttons with their texts, in a row on the bar from x: pairs of ButtonTexture and
		/// string, a pair without a string left out.
		/// </summary>
		void DrawButtons(float alpha, params object[] buttons)
		{
			DrawButtons(m_spriteBatch, m_texMgr, m_blackBar.ScreenSpaceRect, m_safeArea.X, alpha, buttons);
		}

		internal static void DrawButtons(SpriteBatch spriteBatch, IGameTextureManager texMgr, Rectangle bar, int x, float alpha, params object[] buttons)
		{
			Color color = new Color(1.0f, 1.0f, 1.0f, alpha);
			int y = bar.Y + (bar.Height - BUTTON_SIZE) / 2;
			spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
			for (int i = 0; i + 1 < buttons.Length; i += 2)
			{
				string text = (string)buttons[i + 1];
				if (text == null)
				{
					continue;
				}
				spriteBatch.Draw(texMgr.ControllerButton((ButtonTexture)buttons[i]), new Rectangle(x, y, BUTTON_SIZE, BUTTON_SIZE), color);
				x += BUTTON_SIZE + 8;
				spriteBatch.DrawString(texMgr.FontSmall, text, new Vector2(x, y + FONT_YDOWN_ADJUST), color);
				x += (int)texMgr.FontSmall.MeasureString(text).X + BUTTON_SIZE;
			}
			spriteBatch.End();
		}
	}
}
