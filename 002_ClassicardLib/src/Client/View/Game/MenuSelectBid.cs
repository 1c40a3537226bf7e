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
	/// The bids the local player's pending bid command offers, in a grid: the D-pad moves the
	/// focus, A sends the focused bid. Suit bids (Euchre's trump) show their suit.
	/// </summary>
	public class MenuSelectBid : MenuBase
	{
		private const int MAX_COLUMNS = 7;

		// Layout
		private const int ICON_SIZE = 64;
		private const int ICON_SPACE_X = 4;
		private const int ICON_SPACE_Y = -2;
		private const int XBORDER = 9;
		private const int YBORDER = 0;

		private string m_activeText;

		// Colors
		private TransitionVector4 m_color;
			
		private static readonly CardSuite[] g_suites =
		{ 
			CardSuite.Spades,
			CardSuite.Hearts, 
			CardSuite.Clubs,
			CardSuite.Diamonds,
			CardSuite.Unknown
		};

		private TransitionVector2[] m_items;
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
		private bool m_bCmdPrepared;

		private Microsoft.Xna.Framework.Graphics.SpriteFont m_font;

		private ICommandPlayerSelectBid m_cmd;
		private BidType[] m_bids;
		private int m_selectedItem;
		private int m_columns;
		private string m_headline;

		public MenuSelectBid(GameBaseServices baseServices, IGame game, byte connId)
			: base(baseServices, game, connId)
		{
			m_font = TexMgr.FontSmall;
			m_textHeight = Font.LineSpacing;
			m_color = new TransitionVector4(baseServices.Config.MenuTransitionSteps);
		}

		/// <summary>
		/// Shows the menu for a new pending bid command (or a new version of it, when the server
		/// asks again) and hides it once there is none.
		/// </summary>
		public override void Update()
		{
			ICommandPlayerSelectBid cmd = PendingCmd as ICommandPlayerSelectBid;
			if (cmd == null)
			{
				IsActive = false;
				m_selectionState = State.Ready;
				m_bCmdPrepared = false;
			}
			else if (!m_bCmdPrepared || cmd != m_cmd || cmd.CommandVersion != m_commandVersion)
			{
				Prepare(cmd);
			}
			m_color.Update();
			base.Update();
		}

		/// <summary>
		/// Lays out the possible bids, MAX_COLUMNS a row, with the first focused.
		/// </summary>
		private void Prepare(ICommandPlayerSelectBid cmd)
		{
			m_cmd = cmd;
			m_commandVersion = cmd.CommandVersion;
			m_bCmdPrepared = true;
			m_selectionState = State.DoSelection;
			m_bids = new BidType[cmd.PossibleBids.Count];
			for (int i = 0; i < m_bids.Length; i++)
			{
				m_bids[i] = cmd.PossibleBids[i];
			}
			switch (cmd.Reason)
			{
				case BidReason.Blind: m_headline = Strings.TEXT_BLIND_BID; break;
				case BidReason.SelectTrump: m_headline = Strings.TEXT_SELECTTRUMP; break;
				case BidReason.MakeAChoice: m_headline = Strings.TEXT_SELECT; break;
				default: m_headline = Strings.TEXT_YOU_BID; break;
			}

			m_columns = System.Math.Max(1, System.Math.Min(MAX_COLUMNS, m_bids.Length));
			int rows = (m_bids.Length + m_columns - 1) / m_columns;
			int width = 2 * XBORDER + m_columns * (ICON_SIZE + ICON_SPACE_X) - ICON_SPACE_X;
			width = System.Math.Max(width, (int)Font.MeasureString(m_headline).X + 2 * XBORDER + 32);
			SetPanelSize(width, 2 * YBORDER + 3 * m_textHeight + rows * (ICON_SIZE + ICON_SPACE_Y));

			Rectangle rect = ScreenSpaceRect;
			int left = rect.X + (rect.Width - (m_columns * (ICON_SIZE + ICON_SPACE_X) - ICON_SPACE_X)) / 2;
			m_items = new TransitionVector2[m_bids.Length];
			for (int i = 0; i < m_items.Length; i++)
			{
				m_items[i].ActualValue = new Vector2(left + (i % m_columns) * (ICON_SIZE + ICON_SPACE_X),
					rect.Y + YBORDER + 3 * m_textHeight / 2 + (i / m_columns) * (ICON_SIZE + ICON_SPACE_Y));
			}
			Focus(0);
			Show();
		}

		private void Focus(int item)
		{
			m_selectedItem = item;
			m_activeText = NameMgr.GetBidName(m_bids[item]);
			m_color.ActualValue = Vector4.One;
			m_color.Value = Color.Yellow.ToVector4();
		}

		/// <summary>
		/// The D-pad moves over the grid (left and right wrap around), A sends the focused bid.
		/// </summary>
		public override bool OnButtonStatusChanged(UnaInput.VirtualButtons btn, bool bPressed)
		{
			if (!IsActive || m_selectionState != State.DoSelection)
			{
				return false;
			}
			int dx, dy;
			if (GetDirection(btn, out dx, out dy))
			{
				if (bPressed)
				{
					int item = m_selectedItem + dy * m_columns;
					item = (dy != 0) ? ((item >= 0 && item < m_bids.Length) ? item : m_selectedItem)
						: (m_selectedItem + dx + m_bids.Length) % m_bids.Length;
					if (item != m_selectedItem)
					{
						Focus(item);
						PlaySound(LibsUi.Legacy.MenuSound.Move);
					}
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
				m_cmd.SelectBid(m_bids[m_selectedItem]);
				PlayerCmd.Answered(m_cmd);
				m_selectionState = State.SelectionDone;
				IsActive = false;
			}
			return true;
		}

		/// <summary>
		/// The headline, a cell per bid (a suit bid with its suit) with the focused one
		/// highlighted, and the focused bid's name below.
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
			DrawCentered(Font, m_headline, rect.X + rect.Width / 2, rect.Y + YBORDER + m_textHeight / 4, Color.White);
			for (int i = 0; i < m_bids.Length; i++)
			{
				Vector2 pos = m_items[i].Value;
				int suit = (m_bids[i] == BidType.None && m_cmd.Reason == BidReason.SelectTrump) ? g_suites.Length - 1 : m_bids[i] - BidType.Spades;
				Texture2D icon = (suit >= 0 && suit < g_suites.Length) ? TexMgr.GetCardSuite(g_suites[suit]) : null;
				if (icon != null)
				{
					SpriteBatch.Draw(icon, new Rectangle((int)pos.X, (int)pos.Y, ICON_SIZE, ICON_SIZE), new Color(Color.White, Alpha));
				}
				string label = (m_bids[i] <= BidType.Thirteen) ? ((int)m_bids[i]).ToString() : NameMgr.GetBidName(m_bids[i]);
				Color color = (i == m_selectedItem) ? new Color(m_color.Value) : Color.Gray;
				DrawCentered(m_font, label, pos.X + ICON_SIZE / 2, pos.Y + (ICON_SIZE - m_font.LineSpacing) / 2, color);
			}
			DrawCentered(Font, m_activeText, rect.X + rect.Width / 2, rect.Bottom - YBORDER - 5 * m_textHeight / 4, Color.Yellow);
			SpriteBatch.End();
		}
	}
}
