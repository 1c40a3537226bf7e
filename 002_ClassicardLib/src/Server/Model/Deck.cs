using System.Collections.Generic;
using BeltaRo.Math2;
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
        /// <summary>
        /// The value of each card type (indexed by CardTypeId) when the Ace ranks lowest or
        /// highest; the Joker is above all.
        /// </summary>
        private static readonly int[] g_cardValueAceLowest = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15 };
        private static readonly int[] g_cardValueAceHighest = new int[] { 0, 14, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15 };

        private MersenneTwister m_randomizer;
        private int[] m_cardValues = g_cardValueAceLowest;

        public Deck(Libs.Net.Shadow.ShadowConstructorOnly v)
            : base(v)
        {
        }

        /// <summary>
        /// An empty deck that shuffles with the game's randomizer.
        /// </summary>
        public Deck(MersenneTwister randomizer)
        {
            m_randomizer = randomizer;
            m_cardsEx = new CardListWrapper(m_cards);
            m_allCardsEx = new CardListWrapper(m_allCards);
            SetToDefaults();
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
        /// Every type from Ace to King in each of the four suits, and numJokers jokers.
        /// </summary>
        public void Populate(int numJokers)
        {
            List<CardTypeId> cardTypes = new List<CardTypeId>();
            for (int typeId = (int)CardTypeId.Ace; typeId <= (int)CardTypeId.King; typeId++)
            {
                cardTypes.Add((CardTypeId)typeId);
            }
            Populate(cardTypes, numJokers);
        }

        /// <summary>
        /// Makes the deck hold the given types in each of the four suits and numJokers jokers.
        /// Only the cards the deck does not hold yet are made; they go into the deck.
        /// </summary>
        public void Populate(List<CardTypeId> cardTypes, int numJokers)
        {
            foreach (CardSuite suite in CardSuiteHelper.Suites)
            {
                foreach (CardTypeId typeId in cardTypes)
                {
                    if (CountCards(suite, typeId) == 0)
                    {
                        AddNewCard(suite, typeId);
                    }
                }
            }

            for (int count = CountCards(CardSuite.Joker, CardTypeId.Joker); count < numJokers; count++)
            {
                AddNewCard(CardSuite.Joker, CardTypeId.Joker);
            }
        }

        /// <summary>
        /// Puts the cards of the deck in a random order, then tells the listeners.
        /// </summary>
        public void Shuffle()
        {
            // Fisher-Yates: each place from the last down takes a card from those not placed yet.
            for (int i = m_cards.Count - 1; i > 0; i--)
            {
                int j = m_randomizer.RandomS(0, i + 1);
                ICard card = m_cards[i];
                m_cards[i] = m_cards[j];
                m_cards[j] = card;
            }
            SendOnShuffle();
        }

        /// <summary>
        /// Gives every card, and the cards made later, its value in the system.
        /// </summary>
        public void SetRuleBasedChanges(CardValueSystem system)
        {
            m_cardValues = system == CardValueSystem.ACE_HIGHEST ? g_cardValueAceHighest : g_cardValueAceLowest;
            for (int i = 0; i < m_allCards.Count; i++)
            {
                Card card = (Card)m_allCards[i];
                card.RuleBasedValue = m_cardValues[card.Type];
            }
        }

        private int CountCards(CardSuite suite, CardTypeId typeId)
        {
            int count = 0;
            for (int i = 0; i < m_allCards.Count; i++)
            {
                if (m_allCards[i].Suite == suite && m_allCards[i].TypeId == typeId)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The card's id is its place in AllCards. AllCards is filled directly, not through its
        /// wrapper, so the group of a card in play is left alone.
        /// </summary>
        private void AddNewCard(CardSuite suite, CardTypeId typeId)
        {
            Card card = new Card(m_allCards.Count, suite, typeId);
            card.RuleBasedValue = m_cardValues[card.Type];
            m_allCards.Add(card);
            m_cardsEx.Add(card);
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
