using System.Collections.Generic;
using Lib.Kit;
using ClassicardLib.Shared.Model;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model
{
    /// <summary>
    /// Server-side deck; CardsEx holds the cards still in the deck and AllCardsEx every card.
    /// </summary>
    public class Deck : DeckBase, IDeckEx
    {
        private const int MIN_NORMAL_CARD_ID = 1;
        private const int MAX_NORMAL_CARD_ID = 14;
        private CardListWrapper m_cardsEx;
        private CardListWrapper m_allCardsEx;
        private static readonly int[] g_cardValueAceLowest;
        private static readonly int[] g_cardValueAceHighest;

        public Deck(Libs.Net.Shadow.ShadowConstructorOnly v)
            : base(v)
        {
        }

        public override void SetToDefaults()
        {
            base.SetToDefaults();

            // m_cardsEx may be null here; once reset, its cards are hidden from the players.
            if (m_cardsEx != null)
            {
                m_cardsEx.SetToDefaults();
                m_cardsEx.SetCardShowPolicy(CardShowPolicy.Hide, /*setCardShowPolicy*/true);
            }
        }

        /// <summary>
        /// numJokers extra cards are added on top of the normal ones.
        /// </summary>
        public void Prepare(int numJokers)
        {
            Populate(numJokers);
        }

        public void Prepare(List<CardTypeId> cardTypes, int numJokers)
        {
            Populate(cardTypes, numJokers);
        }

        /// <summary>
        /// Only raises the deal notification; cards are handed out elsewhere.
        /// </summary>
        public void Deal()
        {
            SendOnDeal();
        }

        public ICardListEx CardsEx
        {
            get { return m_cardsEx; }
        }

        public PreferedLocation PreferedLocationEx
        {
            get { return m_preferedLocation; }
        }

        public ICardListEx AllCardsEx
        {
            get { return m_allCardsEx; }
        }
    }
}
