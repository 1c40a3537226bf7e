using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Async
{
    /// <summary>
    /// Wraps a suite selection: it is registered with the async manager under the given sender,
    /// then starts the real selection command with itself as that command's sender.
    /// </summary>
    public class CommandValidatedPlayerSelectSuite : IAsyncCommand, IAsyncCommandSender, ICommandPlayerSelectSuiteResult
    {
        private int m_commandVersion;
        private IAyncManager m_mgr;
        private IPlayerEx m_player;
        private SuiteSelectReason m_reason;
        private ICommandPlayerSelectSuiteResult m_realAnswer;

        public CommandValidatedPlayerSelectSuite(IAyncManager mgr, IAsyncCommandSender sender, IPlayerEx player, SuiteSelectReason reason)
        {
            m_mgr   = mgr;
            m_player= player;
            m_reason= reason;
            // Registers this command before the inner one is created, so the inner command's
            // sender is already known to the manager.
            m_mgr.Execute(this, sender);
            new CommandPlayerSelectSuite(mgr, this, player, reason);
        }

        public int CommandVersion
        {
            get { return m_commandVersion; }
            set { m_commandVersion = value; }
        }

        /// <summary>
        /// One of the four suits completes this command; anything else asks the player again,
        /// marked SYS_HasBeenAskedBefore.
        /// </summary>
        public void OnCommandCompleted(IAsyncCommand cmd)
        {
            ICommandPlayerSelectSuiteResult answer = (ICommandPlayerSelectSuiteResult)cmd;
            if (System.Array.IndexOf(CardSuiteHelper.Suites, answer.Suite) >= 0)
            {
                m_realAnswer = answer;
                m_mgr.Completed(this);
            }
            else
            {
                CommandPlayerSelectSuite retry = new CommandPlayerSelectSuite(m_mgr, this, m_player, m_reason);
                retry.SYS_HasBeenAskedBefore = true;
            }
        }

        /// <summary>
        /// Both answer properties read m_realAnswer, which is set once a valid answer arrived, so
        /// they fail with a null reference before that.
        /// </summary>
        public IPlayerEx PlayerEx
        {
            get { return m_realAnswer.PlayerEx; }
        }

        public CardSuite Suite
        {
            get { return m_realAnswer.Suite; }
        }
    }
}
