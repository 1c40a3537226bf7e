using Libs.Util.Container;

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

        void DoDealCardsNow()
        {
            m_game.DealHandToEachPlayer(m_numCardsPerPlayer);
            m_state = State.DealCardsEnded;
        }
    }
}
