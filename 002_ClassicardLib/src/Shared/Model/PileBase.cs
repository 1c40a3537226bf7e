/*
 * The shared pile of played cards: one card list, an event for a card a player puts on it, and a
 * local tag. The field initializer creates the list, so a pile built by either constructor has
 * one. Serialize and Deserialize replicate only the card list, and Deserialize replaces the list
 * with the one it reads.
 */
using System;

using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model {
    public class PileBase : IPile, IShadowable, IGameState {

        protected CardListBase m_cards = new CardListBase();
        object m_tag;

        public PileBase(ShadowConstructorOnly v) {
        }

        public PileBase() {
            SetToDefaults();
        }
        public virtual void SetToDefaults() {
            if (m_cards != null) {
                m_cards.SetToDefaults();
            }
        }

        #region IPile Members

        public ICardList Cards {
            get { return m_cards; }
        }

        #endregion

        #region IPile Members

        public event DOnCardFromPlayer OnCardToPileFromPlayer;

        /// <summary>
        /// A handler that throws is swallowed, so the caller goes on. Any handlers after it in the
        /// chain are skipped for that call.
        /// </summary>
        protected void SendOnCardToPileFromPlayer() {
            try {
                if (OnCardToPileFromPlayer != null) {
                    this.OnCardToPileFromPlayer(this);
                }
            }
            catch (Exception) {
            }
        }

        #region IPile Members

        public object Tag {
            get { return m_tag; }
            set { m_tag = value; }
        }

        #endregion

        #endregion

        #region IShadowable Members

        ShadowTag m_shadowTag;

        public ShadowTag SYS_Tag {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan) {
            // Only the card list is replicated; the tag and the event subscribers stay local.
            writer.Write(m_cards);
        }

        public void Deserialize(IShadowReader reader) {
            reader.Read(out m_cards);
        }

        public void DeserializationComplete() {
        }

        #endregion
    }
}
