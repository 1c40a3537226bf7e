using Libs.Util.Container;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Rules.Concepts
{
    public class DealCards
    {
        IGameWorld m_game;
        State m_state;
        int m_dealer;
        IConstArray<int> m_numCardsPerPlayer;
        DynamicArray<int> m_numCardsPerPlayerTmp;

        /// <summary>
        /// DealCardsEnded is the zero value, so IsActive is false before Begin is called.
        /// </summary>
        enum State
        {
            DealCardsEnded,
            DealCardsWait,
            DealCardsNow
        }

        public DealCards(IGameWorld game)
        {
            m_game = game;
            m_numCardsPerPlayerTmp = new DynamicArray<int>(ServerConstants.MAX_PLAYERS);
        }

        public bool IsActive 
        { 
            get { return m_state != State.DealCardsEnded; } 
        }

        /// <summary>
        /// Begin only records the dealer and counts and waits. Cards are dealt later in
        /// DoDealCardsNow.
        /// </summary>
        public void Begin(int dealerIdx, IConstArray<int> numCardsPerPlayer)
        {
            m_dealer = dealerIdx;
            m_numCardsPerPlayer = numCardsPerPlayer;
            m_state = State.DealCardsWait;
        }

        /// <summary>
        /// Deals the same number of cards to every player.
        /// </summary>
        public void Begin(int dealerIdx, int numCardsPerPlayer)
        {
            m_numCardsPerPlayerTmp.Clear();
            for (int i = 0; i < m_game.PlayerListEx.Count; i++)
            {
                m_numCardsPerPlayerTmp.Add(numCardsPerPlayer);
            }
            Begin(dealerIdx, m_numCardsPerPlayerTmp);
        }

        public void Update()
        {
            switch (m_state)
            {
                case State.DealCardsWait:
                    DoDealCardsWait();
                    break;
                case State.DealCardsNow:
                    DoDealCardsNow();
                    break;
            }
        }

        /// <summary>
        /// Names the dealer and gathers every card back into the deck, shuffled, so the deal on the
        /// next step starts from a full deck.
        /// </summary>
        void DoDealCardsWait()
        {
            m_game.SetDealer(m_dealer);
            m_game.PrepareRound(0);
            m_state = State.DealCardsNow;
        }

        /// <summary>
        /// The deal is followed by the dealing delay, so the cards reach the hands before anyone is
        /// asked to play.
        /// </summary>
        void DoDealCardsNow()
        {
            m_game.DealHandToEachPlayer(m_numCardsPerPlayer);
            m_state = State.DealCardsEnded;
            m_game.Sleep(DelayTypes.CardDealingDelay);
        }
    }
}
