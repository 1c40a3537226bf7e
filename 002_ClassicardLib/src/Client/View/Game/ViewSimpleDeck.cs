using Microsoft.Xna.Framework;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Client.View.Game
{
	/// <summary>
	/// Draws the deck: a stack of cards, the ones shown face up on top.
	/// </summary>
	public class ViewSimpleDeck
	{
		IGameTextureManager m_texMgr = null;

		/// <summary>
		/// Cards per step of the drawn stack.
		/// </summary>
		const int CARDS_PER_STEP = 8;

		IGame m_game;
		CardRender m_cardRender;
		Vector2 m_position;
		Vector2 m_cardSize;

		/// <summary>
		/// The deck of game, drawn with cardRender at position (the stack's centre) with cards of
		/// cardSize pixels.
		/// </summary>
		public ViewSimpleDeck(IGameTextureManager texMgr, IGame game, CardRender cardRender, Vector2 position, Point cardSize)
		{
			m_texMgr = texMgr;
			m_game = game;
			m_cardRender = cardRender;
			m_position = position;
			m_cardSize = new Vector2(cardSize.X, cardSize.Y);
		}

		#region Update/Draw

		public void Update()
		{
		}

		public void Draw()
		{
			ICardList cards = m_game.Deck.Cards;
			if (cards.Count == 0)
			{
				return;
			}
			m_cardRender.Begin();
			for (int i = 0; i < cards.Count; i += CARDS_PER_STEP)
			{
				m_cardRender.Draw(cards[i], m_position - new Vector2(i / CARDS_PER_STEP, i / CARDS_PER_STEP), 0.0f, m_cardSize, false, Vector4.One, false, false);
			}
			for (int i = cards.Count - 1; i >= 0; i--)
			{
				if (cards[i].Show)
				{
					m_cardRender.Draw(cards[i], m_position + new Vector2(m_cardSize.X / 3, 0), 0.0f, m_cardSize, true, Vector4.One, false, false);
				}
			}
			m_cardRender.End();
		}

		#endregion
	}
}
