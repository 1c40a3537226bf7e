using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model.Async;

namespace ClassicardLib.Server.Model.Rules.Concepts
{
    /// <summary>
    /// Holds the state of one card-selection request against a game world.
    /// </summary>
    public class SelectCard : IAsyncCommandSender
    {
        private IGameWorld m_game;
        private int m_activePlayerIdx;
        private bool m_activeAllowPass;
        private CardSelectReason m_reason;
        private CardTarget m_target;
        private ICommandPlayerSelectCardsResult m_playerSelection;
        private bool m_bAsk;
        private bool m_bActive;

        public SelectCard(IGameWorld game)
        {
            m_game = game;
        }

        /// <summary>
        /// True from Begin until the player has answered.
        /// </summary>
        public bool IsActive
        {
            get { return m_bActive; }
        }

        /// <summary>
        /// The player's answer: null until the player has answered, and again after each Begin.
        /// </summary>
        public ICommandPlayerSelectCardsResult Result
        {
            get { return m_playerSelection; }
        }

        /// <summary>
        /// The player is asked for one card on the next Update.
        /// </summary>
        public void Begin(int playerIdx, CardSelectReason reason, CardTarget target, bool bAllowPass)
        {
            m_activePlayerIdx = playerIdx;
            m_reason = reason;
            m_target = target;
            m_activeAllowPass = bAllowPass;
            m_playerSelection = null;
            m_bAsk = true;
            m_bActive = true;
        }

        public void Update()
        {
            if (m_bAsk)
            {
                m_bAsk = false;
                m_game.AsyncPlayerSelectCards(m_game.PlayerListEx[m_activePlayerIdx], 1, m_reason, m_target, m_activeAllowPass, this);
            }
        }

        public void OnCommandCompleted(IAsyncCommand cmd)
        {
            m_playerSelection = (ICommandPlayerSelectCardsResult)cmd;
            m_bActive = false;
        }
    }
}
