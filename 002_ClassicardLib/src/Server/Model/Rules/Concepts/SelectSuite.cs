/*
 * Runs one player's choice of suit as a small state machine polled through Update. Begin records
 * the player and reason and enters SelectSuiteNow. The next Update sends the asynchronous
 * select-suit request with this object as its callback and waits. OnCommandCompleted stores the
 * answer, and the following Update ends the process, after which IsActive is false and Result
 * holds the chosen suit.
 */
namespace ClassicardLib.Server.Model.Rules.Concepts
{
    using Facade.Model;
    using Async;

    public class SelectSuite : IAsyncCommandSender
    {
        enum State
        {
            /// <summary>
            /// The first member, so a fresh instance starts here and IsActive is false until Begin.
            /// </summary>
            SelectSuiteEnded,
            SelectSuiteNow,
            SelectSuiteWaitForPlayer,
            SelectSuitePlayerDone,
        }

        #region Private Members

        IGameWorld m_game;
        State m_state;

        // input
        int m_activePlayerIdx;
        SuiteSelectReason m_activeReason;
        // result
        ICommandPlayerSelectSuiteResult m_result;

        #endregion

        #region Public Members

        public CardSuite Result
        {
            get
            {
                if (null != m_result)
                {
                    return m_result.Suite;
                }
                // Also returned while the choice is still running and before any Begin.
                return CardSuite.Invalid;
            }
        }

        public bool IsActive
        {
            get
            {
                return !(State.SelectSuiteEnded == m_state);
            }
        }

        #endregion

        public SelectSuite(IGameWorld game)
        {
            m_game = game;
        }

        // Change from normal Begin signature, so not an Interface
        public void Begin(int playerIdx, SuiteSelectReason reason)
        {
            m_activePlayerIdx = playerIdx;
            m_activeReason = reason;
            m_state = State.SelectSuiteNow;
            // Clears the previous answer so that Result reads Invalid until the new one arrives.
            m_result = null;
        }

        public void Update()
        {
            switch (m_state)
            {
                case State.SelectSuiteNow:
                    DoSelectSuiteNow();
                    break;
                case State.SelectSuitePlayerDone:
                    DoSelectSuitePlayerDone();
                    break;
            }
        }

        public void OnCommandCompleted(IAsyncCommand cmd)
        {
            // The completed command must implement ICommandPlayerSelectSuiteResult; any other
            // command makes the cast throw.
            m_result = (ICommandPlayerSelectSuiteResult)cmd;
            m_state = State.SelectSuitePlayerDone;
        }

        void DoSelectSuiteNow()
        {
            // The state changes before the request goes out, so a completion raised during the
            // call is not overwritten back to waiting.
            m_state = State.SelectSuiteWaitForPlayer;
            m_game.AsyncPlayerSelectSuit(m_game.PlayerListEx[m_activePlayerIdx], m_activeReason, this);
        }

        void DoSelectSuitePlayerDone()
        {
            m_state = State.SelectSuiteEnded;
        }
    }
}
