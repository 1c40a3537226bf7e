using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ClassicardLib.Client.Controller;
using ClassicardLib.Client.Model;
using ClassicardLib.Facade.Model;

using BeltaRo.Input;
using BeltaRo.Render;
using BeltaRo.Transition;
using Libs.UI.Legacy;

namespace ClassicardLib.Client.View.Game
{
	/// <summary>
	/// A panel over the table that answers a command of the local player (the player of this
	/// connection): the subclass offers the choices, the panel fades in while it is active.
	/// </summary>
	public partial class MenuBase
	{
		IGameTextureManager m_texMgr;
		IGame m_game;
		byte m_connId;

		bool m_bIsActive;

		SpriteFont m_font;
		TransitionValue m_alpha;

		BlackMenu m_blackMenu;
		GameBaseServices m_baseServices;
		SpriteBatch m_spriteBatch;
		IPlayer m_player;
		PlayerCmd m_playerCmd;

		protected MenuBase(GameBaseServices baseServices, IGame game, byte connId)
		{
			m_baseServices = baseServices;
			m_texMgr = baseServices.TexMgr;
			m_game = game;
			m_connId = connId;
			m_spriteBatch = baseServices.SpriteBatch;
			m_font = m_texMgr.Font;
			m_alpha = new TransitionValue(baseServices.Config.MenuTransitionSteps);
			m_blackMenu = new BlackMenu(baseServices.Device, m_texMgr.MenuBackground);
		}

		#region Properties
		public bool IsActive { get { return m_bIsActive; } set { m_bIsActive = value; } }

		/// <summary>
		/// Size is held by the backing menu, not by this class.
		/// </summary>
		protected int Width { get { return m_blackMenu.Width; } set { m_blackMenu.Width = value; } }

		protected int Height { get { return m_blackMenu.Height; } set { m_blackMenu.Height = value; } }

		public Rectangle ScreenSpaceRect { get { return m_blackMenu.ScreenSpaceRect; } }

		protected float Alpha { get { return m_alpha.Value; } set { m_alpha.Value = value; } }

		protected GameBaseServices BaseServices { get { return m_baseServices; } }

		protected IGameTextureManager TexMgr { get { return m_texMgr; } }

		protected SpriteBatch SpriteBatch { get { return m_spriteBatch; } }

		protected SpriteFont Font { get { return m_font; } }

		protected IPlayer Player { get { return m_player; } }

		protected PlayerCmd PlayerCmd { get { return m_playerCmd; } }

		/// <summary>
		/// The local player's command that waits for this client's answer (not locked, not
		/// answered yet, not handed to the AI, the player not AFK), or null. The seat is looked
		/// up each time, as seats change in the lobby.
		/// </summary>
		protected ICommand PendingCmd
		{
			get
			{
				IPlayer player = null;
				for (int i = 0; i < m_game.Players.Count && player == null; i++)
				{
					if (m_game.Players[i].ConnId == m_connId)
					{
						player = m_game.Players[i];
					}
				}
				if (player != m_player)
				{
					m_player = player;
					m_playerCmd = (player != null) ? new PlayerCmd(player) : null;
				}
				ICommand cmd = (m_playerCmd != null) ? m_playerCmd.PendingCmd : null;
				return (cmd != null && !cmd.AskAI && !m_player.IsAFK) ? cmd : null;
			}
		}
		#endregion Properties

		/// <summary>
		/// Shows the menu, fading in from nothing when it was hidden.
		/// </summary>
		protected void Show()
		{
			if (!m_bIsActive)
			{
				m_alpha.ActualValue = 0.0f;
				m_alpha.Value = 1.0f;
				m_bIsActive = true;
			}
		}

		/// <summary>
		/// Places the panel, width by height pixels, at the centre of the screen.
		/// </summary>
		protected void SetPanelSize(int width, int height)
		{
			Width = width;
			Height = height;
			m_blackMenu.Position = Vector3.Zero;
		}

		protected void PlaySound(MenuSound sound)
		{
			m_baseServices.AudioMgr.play(m_baseServices.SoundMgr.GetMenuSound(sound));
		}

		/// <returns>The step a direction button moves the focus by (dx, dy), or false for any
		/// other button.</returns>
		protected static bool GetDirection(VirtualButtons btn, out int dx, out int dy)
		{
			dx = (btn == VirtualButtons.DpadLeft || btn == VirtualButtons.ButtonLeft || btn == VirtualButtons.JoystickLeft) ? -1
				: (btn == VirtualButtons.DpadRight || btn == VirtualButtons.ButtonRight || btn == VirtualButtons.JoystickRight) ? 1 : 0;
			dy = (btn == VirtualButtons.DpadUp || btn == VirtualButtons.ButtonUp || btn == VirtualButtons.JoystickUp) ? -1
				: (btn == VirtualButtons.DpadDown || btn == VirtualButtons.ButtonDown || btn == VirtualButtons.JoystickDown) ? 1 : 0;
			return dx != 0 || dy != 0;
		}

		/// <summary>
		/// Draws text centred on x, at y, with the menu's alpha.
		/// </summary>
		protected void DrawCentered(SpriteFont font, string text, float x, float y, Color color)
		{
			Vector2 size = font.MeasureString(text);
			m_spriteBatch.DrawString(font, text, new Vector2((int)(x - size.X / 2), (int)y), new Color(color, Alpha));
		}


		public virtual bool OnButtonStatusChanged(VirtualButtons btn, bool bPressed)
		{
			return false;
		}

		/// <summary>
		/// Alpha is applied before it is advanced, so the drawn value trails the transition by one
		/// update.
		/// </summary>
		public virtual void Update()
		{
			if (IsActive)
			{
				m_blackMenu.Alpha = m_alpha.Value;
				m_alpha.Update();
			}
		}

		public virtual void Draw()
		{
			// Inactive menus draw nothing.
			if (IsActive)
			{
				m_blackMenu.Draw();
			}
		}
	}

	public class HudConfig
	{
	}
}
