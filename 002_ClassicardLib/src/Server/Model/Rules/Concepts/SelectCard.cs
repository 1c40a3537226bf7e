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

        public SelectCard(IGameWorld game)
        {
            m_game = game;
        }
    }
}
