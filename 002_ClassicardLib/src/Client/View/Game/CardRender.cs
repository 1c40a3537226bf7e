using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using BeltaRo.Render;
using BeltaRo.Container;

using Libs.Render;

using ClassicardLib.Client.View.Transition;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Client.View.Game
{
	public partial class CardRender
	{
		/// <summary>
		/// MAX_CARDS 53 is room for one full deck plus one extra card.
		/// </summary>
		const int	MaxInstances = 32;

		const int	MAX_CARDS = 53;

		/// <summary>
		/// The per-instance arrays are filled in groups of at most MaxInstances cards for each
		/// draw.
		/// </summary>
		Vector2[]	m_instanceTexCoord;
		Vector4[]	m_instanceColor;
		Vector4[]	m_instanceColorOverlay;

		Texture2D	m_tex;
		Texture2D	m_texSelection;

		private Vector2[]	m_cardTexCoord;

		private Vector4[]	m_color;
		private Vector4[]	m_colorOverlay;

		IGameTextureManager m_texMgr;

		Matrix		m_projectionMatrix;
		Matrix		m_viewMatrix;

		public Matrix Projection
		{
			get { return m_projectionMatrix; }
			set { m_projectionMatrix = value; }
		}

		public Matrix View
		{
			get { return m_viewMatrix; }
			set { m_viewMatrix = value; }
		}

		/// <summary>
		/// The card's index in the atlas: the types of a suit fill a row (Ace first, rows in
		/// CardSuite order), the last row holds the jokers and from its fourth cell the card backs.
		/// </summary>
		const int ATLAS_COLUMNS = 13;
		const int ATLAS_JOKER_ROW = 4;
		const int ATLAS_FIRST_BACK = 3;

		static readonly string[] g_strType = { "", "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
		const string SUITE_LETTERS = "SHCD";

		SpriteBatch m_spriteBatch;
		SpriteFont m_font;

		/// <summary>
		/// Draws cards as sprites of the texture manager's card atlas, with their index in the
		/// corner.
		/// </summary>
		public CardRender(GraphicsDevice device, IGameTextureManager texMgr)
		{
			m_texMgr = texMgr;
			m_spriteBatch = new SpriteBatch(device);
			m_font = texMgr.FontSmall;
			m_projectionMatrix = Matrix.Identity;
			m_viewMatrix = Matrix.Identity;
		}

		/// <summary>
		/// The card's index as printed in its corner: type and suit letter ("QS", "10H"), "JK"
		/// for a joker.
		/// </summary>
		public static string CardName(ICard card)
		{
			if (card.TypeId == CardTypeId.Joker || card.Suite > CardSuite.Diamonds)
			{
				return "JK";
			}
			return g_strType[(int)card.TypeId] + SUITE_LETTERS[(int)card.Suite];
		}

		/// <summary>
		/// Starts a batch of cards, with the card fronts the options have chosen.
		/// </summary>
		public void Begin()
		{
			m_tex = m_texMgr.Cards;
			m_texSelection = m_texMgr.CardSelected;
			m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
		}

		public void End()
		{
			m_spriteBatch.End();
		}

		/// <summary>
		/// Draws a card centred on pos, turned by angle (radians), size pixels big, tinted by
		/// color. Face down it shows the chosen back. Face up its index goes in the top left
		/// corner, in brackets when the card has the focus and with a '*' when it is selected,
		/// which also draws the selection frame over it.
		/// </summary>
		public void Draw(ICard card, Vector2 pos, float angle, Vector2 size, bool bFaceUp, Vector4 color, bool bFocus, bool bSelected)
		{
			int cell;
			if (!bFaceUp)
			{
				cell = ATLAS_JOKER_ROW * ATLAS_COLUMNS + ATLAS_FIRST_BACK + System.Math.Min(m_texMgr.CardBacksideTextureId, ATLAS_COLUMNS - ATLAS_FIRST_BACK - 1);
			}
			else if (card.TypeId == CardTypeId.Joker || card.Suite > CardSuite.Diamonds)
			{
				cell = ATLAS_JOKER_ROW * ATLAS_COLUMNS;
			}
			else
			{
				cell = (int)card.Suite * ATLAS_COLUMNS + (int)card.TypeId - 1;
			}
			Rectangle source = new Rectangle((cell % ATLAS_COLUMNS) * TexCardSize.CARD_WIDTH, (cell / ATLAS_COLUMNS) * TexCardSize.CARD_HEIGHT,
				TexCardSize.CARD_WIDTH, TexCardSize.CARD_HEIGHT);
			Vector2 origin = new Vector2(TexCardSize.CARD_WIDTH / 2, TexCardSize.CARD_HEIGHT / 2);
			Vector2 scale = new Vector2(size.X / TexCardSize.CARD_WIDTH, size.Y / TexCardSize.CARD_HEIGHT);
			Color tint = new Color(color);
			m_spriteBatch.Draw(m_tex, pos, source, tint, angle, origin, scale, SpriteEffects.None, 0);
			if (bSelected)
			{
				m_spriteBatch.Draw(m_texSelection, pos, source, tint, angle, origin, scale, SpriteEffects.None, 0);
			}
			if (bFaceUp)
			{
				string strIndex = CardName(card) + (bSelected ? "*" : "");
				Vector2 corner = Vector2.Transform(new Vector2(4 - size.X / 2, 2 - size.Y / 2), Matrix.CreateRotationZ(angle));
				m_spriteBatch.DrawString(m_font, bFocus ? "[" + strIndex + "]" : strIndex, pos + corner, new Color(Color.Black, tint.A), angle, Vector2.Zero, 1.0f, SpriteEffects.None, 0);
			}
		}
	}
}
