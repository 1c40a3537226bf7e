/*
 * Lets the local player name a suit for a pending ICommandPlayerSelectSuite. Update polls the
 * pending command each frame and lays out the four suit icons when a new command or command
 * version appears. OnButtonStatusChanged moves the focus and, on confirm, answers the command and
 * hides the menu. Draw paints only while active. m_selectionState allows one answer per command
 * version: after SelectionDone, the same version is not shown again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using UnaInput = BeltaRo.Input;
using BeltaRo.Transition;
using LibsUi = Libs.UI;
using LibsRender = Libs.Render;
using LibsAudio = Libs.Audio;
using ClassicardLib.Facade.Model;
using ClassicardLib.Properties;

namespace ClassicardLib.Client.View.Game
{
	/// <summary>
	/// The four suits in a row for the local player's pending suit command (naming trump):
	/// left and right move the focus, A sends the focused suit.
	/// </summary>
	public class MenuSelectSuite : MenuBase
	{
		// Layout
		private const int ICON_SIZE = 64;
		private const int ICON_SPACE = 4;
		private const int XBORDER = 9;
		private const int YBORDER = 5;

		private string m_activeText;

		// Colors
		private TransitionVector4 m_color;
			
		/// <summary>
		/// The left-to-right order and the index space of m_selectedItem and m_items; Joker,
		/// Unknown and Invalid cannot be chosen here.
		/// </summary>
		private static readonly CardSuite[] g_suites =
		{ 
			CardSuite.Spades,
			CardSuite.Hearts, 
			CardSuite.Clubs,
			CardSuite.Diamonds
		};

		private TransitionVector2[] m_items;
		private int m_selectedItem;
		private int m_textHeight;

		// State
		private enum State
		{
			Ready = 0,
			DoSelection,
			SelectionDone
		}

		private State m_selectionState;
		private int m_commandVersion;

		private Microsoft.Xna.Framework.Graphics.SpriteFont m_font;

		private ICommandPlayerSelectSuite m_cmd;

		public MenuSelectSuite(GameBaseServices baseServices, IGame game, byte connId)
			: base(baseServices, game, connId)
		{
			m_font = TexMgr.FontSmall;
			m_textHeight = Font.LineSpacing;
			m_color = new TransitionVector4(baseServices.Config.MenuTransitionSteps);
			// One position per suit, allocated once; Update only rewrites their values.
			m_items = new TransitionVector2[g_suites.Length];
		}

		/// <summary>
		/// Shows the menu for a new pending suit command (or a new version of it) with the first
		/// suit focused, and hides it once there is none.
		/// </summary>
		public override void Update()
		{
			ICommandPlayerSelectSuite cmd = PendingCmd as ICommandPlayerSelectSuite;
			if (cmd == null)
			{
				IsActive = false;
				m_selectionState = State.Ready;
			}
			else if (m_selectionState == State.Ready || cmd != m_cmd || cmd.CommandVersion != m_commandVersion)
			{
				// The menu is laid out again when it was idle, the command object changed or the
				// server raised its version; a repeat of an answered version stays hidden because
				// the state is then SelectionDone.
				m_cmd = cmd;
				m_commandVersion = cmd.CommandVersion;
				m_selectionState = State.DoSelection;
				// Icons and gaps without a trailing gap: 4 * (64 + 4) - 4 = 268 pixels. The panel
				// is this width or the headline width plus 32, whichever is wider, plus both
				// borders.
				int rowWidth = g_suites.Length * (ICON_SIZE + ICON_SPACE) - ICON_SPACE;
				SetPanelSize(System.Math.Max(rowWidth, (int)Font.MeasureString(Strings.TEXT_SELECTTRUMP).X + 32) + 2 * XBORDER,
					ICON_SIZE + 4 * m_textHeight + 2 * YBORDER);
				Rectangle rect = ScreenSpaceRect;
				for (int i = 0; i < g_suites.Length; i++)
				{
					// Centers the 268-pixel row in the panel, with each icon 68 pixels right of
					// the one before, one and a half text lines below the top border.
					m_items[i].ActualValue = new Vector2(rect.X + (rect.Width - rowWidth) / 2 + i * (ICON_SIZE + ICON_SPACE),
						rect.Y + YBORDER + 3 * m_textHeight / 2);
				}
				Focus(0);
				Show();
			}
			m_color.Update();
			base.Update();
		}

		private void Focus(int item)
		{
			m_selectedItem = item;
			// Depends on BidType's suit bids following BidType.Spades in CardSuite order, so Clubs
			// (2) is named by BidType.Spades + 2.
			m_activeText = NameMgr.GetBidName(BidType.Spades + (int)g_suites[item]);
			m_color.ActualValue = Vector4.One;
			m_color.Value = Color.Yellow.ToVector4();
		}

		/// <summary>
		/// Left and right move (wrapping around), A sends the focused suit.
		/// </summary>
		public override bool OnButtonStatusChanged(UnaInput.VirtualButtons btn, bool bPressed)
		{
			// Returning false leaves the button to other handlers while no selection is open.
			if (!IsActive || m_selectionState != State.DoSelection)
			{
				return false;
			}
			int dx, dy;
			if (GetDirection(btn, out dx, out dy))
			{
				// Up and down are consumed without moving the focus; only a press moves it, a
				// release does not.
				if (bPressed && dx != 0)
				{
					// Adding the count before the modulo keeps left from the first suit positive:
					// (0 - 1 + 4) % 4 = 3, the last suit.
					Focus((m_selectedItem + dx + g_suites.Length) % g_suites.Length);
					PlaySound(LibsUi.Legacy.MenuSound.Move);
				}
				return true;
			}
			if (btn != UnaInput.VirtualButtons.ButtonConfirm1)
			{
				return false;
			}
			if (bPressed)
			{
				PlaySound(LibsUi.Legacy.MenuSound.Select);
				// The answer is followed by SelectionDone, so another confirm before the command
				// goes away sends nothing.
				m_cmd.SelectSuite(g_suites[m_selectedItem]);
				PlayerCmd.Answered(m_cmd);
				m_selectionState = State.SelectionDone;
				IsActive = false;
			}
			return true;
		}

		/// <summary>
		/// The headline, the suits with the focused one highlighted, and its name below.
		/// </summary>
		public override void Draw()
		{
			if (!IsActive)
			{
				return;
			}
			base.Draw();
			Rectangle rect = ScreenSpaceRect;
			SpriteBatch.Begin(SpriteBlendMode.AlphaBlend);
			DrawCentered(Font, Strings.TEXT_SELECTTRUMP, rect.X + rect.Width / 2, rect.Y + YBORDER + m_textHeight / 4, Color.White);
			for (int i = 0; i < g_suites.Length; i++)
			{
				Vector2 pos = m_items[i].Value;
				Color color = (i == m_selectedItem) ? new Color(m_color.Value) : Color.Gray;
				// The icon is tinted with the focus color or gray and faded by the panel's Alpha.
				SpriteBatch.Draw(TexMgr.GetCardSuite(g_suites[i]), new Rectangle((int)pos.X, (int)pos.Y, ICON_SIZE, ICON_SIZE), new Color(color, Alpha));
				DrawCentered(m_font, NameMgr.GetBidName(BidType.Spades + (int)g_suites[i]), pos.X + ICON_SIZE / 2, pos.Y + ICON_SIZE, color);
			}
			DrawCentered(Font, m_activeText, rect.X + rect.Width / 2, rect.Bottom - YBORDER - 5 * m_textHeight / 4, Color.Yellow);
			SpriteBatch.End();
		}
	}
}
