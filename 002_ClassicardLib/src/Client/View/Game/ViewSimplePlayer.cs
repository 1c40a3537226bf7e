using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ClassicardLib.Client.Controller;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.View.Transition;
using ClassicardLib.Facade.Model;

using BeltaRo.Input;
using BeltaRo.Math2;

namespace ClassicardLib.Client.View.Game
{
	public class ViewSimplePlayer
	{
		/// <summary>
		/// Local player is drawn 15% larger than others, which use 1.0.
		/// </summary>
		public const float LOCALPLAYER_SCALE_FACTOR = 1.15f;
		public const float PLAYER_SCALE_FACTOR = 1.0f;

		Spline3D m_splineTop;
		Spline3D m_splineBottom;
		Vector3[] m_splineCoordsTop;
		Vector3[] m_splineCoordsBottom;
		VertexPositionTexture[] m_vertices;
		IGameTextureManager m_texMgr;
		IPlayer m_player;
		BasicEffect m_effect;
		Rectangle m_screenArea;				// area within the screen that our table will occupy

		CardLocation m_location;

		Point m_cardSize;
		CardSelecter m_cardSelector;
		Rectangle m_cardRect;
		Vector2 m_origin;
		TransitionState m_transitionStatePass;
		PlayerCmd m_playerCmd;

		//DevMenu
		/// <summary>
		///	We could just hide the cards of all players, except the ones that belong
		/// to us.  However, I really would like to keep this separate so that under
		/// typical operation, the developer
		/// would become used to seeing cards on other players boards.
		///  
		/// Therefore we will make testing this feature difficult to turn
		/// on, adding an extra layer of difficulty.
		///	
		/// Set from the dev menu, otherwise false.			
		/// </summary>
		bool m_bDevHideCards = false;
		// End DevMenu

		byte m_ownerConnId;

		Vector3 m_cardPosMod;

		CardRender m_cardRender;

		/// <summary>
		/// The space between two won tricks on the table, in pixels.
		/// </summary>
		const int TRICK_SPACE = 6;

		/// <summary>
		/// The hand and the tricks of player as seen by the connection ownerConnId, drawn with
		/// cardRender at cards of cardSize pixels; the local player's hand is answered through a
		/// CardSelecter.
		/// </summary>
		public ViewSimplePlayer(IGameTextureManager texMgr, IPlayer player, byte ownerConnId, Point cardSize, CardRender cardRender)
		{
			m_texMgr = texMgr;
			m_player = player;
			m_ownerConnId = ownerConnId;
			m_cardSize = cardSize;
			m_cardRender = cardRender;
			m_playerCmd = new PlayerCmd(player);
			m_cardSelector = new CardSelecter(player, m_playerCmd);
			m_transitionStatePass = new TransitionState(20);
		}

		#region Properties

		public Rectangle Area { get { return m_screenArea; } set { m_screenArea = value; } }

		public Vector3 CardPosMod { get { return m_cardPosMod; } set { m_cardPosMod = value; } }

		public IPlayerCardSelectionInfo CardSelectionInfo { get { return m_cardSelector; } }

		public CardLocation Location { get { return m_location; } set { m_location = value; } }

		public int Id { get { return m_player.Id; } }

		public bool HasPendingCmd { get { return IsLocal && m_playerCmd.PendingCmd != null; } }

		public bool HasPendingCardCmd { get { return m_cardSelector.HasPendingCmd; } }

		public bool DEBUG_AllowPass { get { return m_cardSelector.AllowPass; } }

		public bool HideCards
		{
			get
			{
				// Only non-local players are hidden, so the owner always sees their own hand, even
				// with the dev flag set.
				return m_bDevHideCards ? !IsLocal : false;
			}
			set
			{
				m_bDevHideCards = value;
			}
		}

		/// <summary>
		/// The view counts as local when its owner's connection id matches the player's connection
		/// id.
		/// </summary>
		public bool IsLocal { get { return m_ownerConnId == m_player.ConnId; } }

		public byte ConnId { get { return m_player.ConnId; } }
		#endregion

		public void SetFocus(bool b)
		{
			m_cardSelector.SetFocus(b);
		}

		public void OnButtonStatusChanged(VirtualButtons btn, bool bPressed)
		{
			m_cardSelector.OnButtonStatusChanged(btn, bPressed);
		}

		/// <summary>
		/// Keeps the focus of the local hand and shows the pass arrow while the local player has
		/// cards to pass.
		/// </summary>
		public void Update()
		{
			if (IsLocal)
			{
				m_cardSelector.Update();
			}
			ICommandPlayerSelectCards cmd = IsLocal ? m_playerCmd.PendingCmd as ICommandPlayerSelectCards : null;
			bool bPass = cmd != null && cmd.Reason == CardSelectReason.Pass;
			m_transitionStatePass.Color = new Vector4(1, 1, 1, bPass ? 1 : 0);
			m_transitionStatePass.Angle = new Vector3(0, 0, cmd == null ? 0 : cmd.Target == CardTarget.PassLeft ? MathHelper.Pi : cmd.Target == CardTarget.PassAcross ? -MathHelper.PiOver2 : 0);
			m_transitionStatePass.Update();
		}

		/// <summary>
		/// Draws the hand as a row (or, on the sides, a column) of cards in Area, the local
		/// player's face up with the focus and selection of its CardSelecter and the cards it may
		/// not choose darkened; the other hands face down, or not at all when HideCards. The won
		/// tricks lie face down beside the hand.
		/// </summary>
		public void Draw(float zoomFactor)
		{
			ICardList hand = m_player.CardsInHand;
			bool bVertical = m_location == CardLocation.Left || m_location == CardLocation.Right;
			float angle = m_location == CardLocation.Left ? MathHelper.PiOver2 : m_location == CardLocation.Right ? -MathHelper.PiOver2 : 0.0f;
			float scale = (IsLocal ? LOCALPLAYER_SCALE_FACTOR : PLAYER_SCALE_FACTOR) * zoomFactor;
			Vector2 size = new Vector2(m_cardSize.X, m_cardSize.Y) * scale;
			int length = bVertical ? m_screenArea.Height : m_screenArea.Width;
			float step = hand.Count > 1 ? System.Math.Min(size.X + 4, (length - size.X) / (hand.Count - 1)) : 0;
			Vector2 center = new Vector2(m_screenArea.X + m_screenArea.Width / 2, m_screenArea.Y + m_screenArea.Height / 2) + new Vector2(m_cardPosMod.X, m_cardPosMod.Y);
			Vector2 dir = bVertical ? Vector2.UnitY : Vector2.UnitX;
			Vector2 first = center - dir * (step * (hand.Count - 1) / 2);
			bool bPending = HasPendingCardCmd;

			m_cardRender.Begin();
			for (int i = 0; i < hand.Count && !HideCards; i++)
			{
				ICard card = hand[i];
				bool bFaceUp = IsLocal && card.Show;
				Vector4 color = (bFaceUp && bPending && !card.CanBeSelected) ? new Vector4(0.6f, 0.6f, 0.6f, 1) : Vector4.One;
				m_cardRender.Draw(card, first + dir * step * i, angle, size, bFaceUp, color,
					bFaceUp && bPending && card.Id == m_cardSelector.CardFocus, bFaceUp && m_cardSelector.CardSelected(card.Id));
			}
			ICardList tricks = m_player.Tricks.Cards;
			Vector2 trickPos = first - dir * (size.X + TRICK_SPACE * 4);
			for (int i = 0; i < m_player.Tricks.Count && tricks.Count > 0; i++)
			{
				m_cardRender.Draw(tricks[0], trickPos + new Vector2(i * TRICK_SPACE, -i * TRICK_SPACE), angle, size * 0.6f, false, Vector4.One, false, false);
			}
			m_cardRender.End();
		}

		/// <summary>
		/// The arrow over the local hand's left end that points where the cards are passed.
		/// </summary>
		public void DrawPassArrow(SpriteBatch spriteBatch)
		{
			Vector4 color = m_transitionStatePass.Color;
			if (color.W > 0.001f)
			{
				Texture2D tex = m_texMgr.PassArrow;
				spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
				spriteBatch.Draw(tex, new Vector2(m_screenArea.X + m_cardSize.X / 2, m_screenArea.Y - m_cardSize.Y), null, new Color(color),
					m_transitionStatePass.Angle.Z, new Vector2(tex.Width / 2, tex.Height / 2), 1.0f, SpriteEffects.None, 0);
				spriteBatch.End();
			}
		}

		private void DEBUG_DrawSplines() { }
	}
}
