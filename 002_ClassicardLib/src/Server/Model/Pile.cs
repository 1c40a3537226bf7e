/*
 * The server-side pile. It wraps the shared card list in a CardListWrapper, which it hands out as
 * CardsEx, and resets that wrapper so the cards show face up. Server code can also clear the cards
 * and raise the card-to-pile event.
 */
using Libs.Net.Concepts.Shared;

using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model {
    internal class Pile : PileBase, IPileEx {
        CardListWrapper m_cardsEx;

        /// <summary>
        /// An empty pile whose cards are face up.
        /// </summary>
        public Pile() {
            m_cardsEx = new CardListWrapper(m_cards);
            SetToDefaults();
        }

        public override void SetToDefaults() {
            base.SetToDefaults();
            // The base constructor calls this override before m_cardsEx is assigned, so the
            // wrapper is null on that first call; the Pile constructor then calls it again once
            // the wrapper exists.
            if (m_cardsEx != null) {
                m_cardsEx.SetToDefaults();
                m_cardsEx.SetCardShowPolicy(CardShowPolicy.Show, true);
            }
        }

        public void Clear() {
            m_cards.Clear();
        }

        public void DoSendOnCardToPileFromPlayer() {
            SendOnCardToPileFromPlayer();
        }

        #region IPileEx Members

        public ICardListEx CardsEx {
            get { return m_cardsEx; }
        }

        #endregion
    }
}
