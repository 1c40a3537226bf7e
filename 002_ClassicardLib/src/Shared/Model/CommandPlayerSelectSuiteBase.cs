/*
 * The shared state of a command asking one player to name a suit: the player, the reason, the
 * answered and AI flags, a command version and an asked-before flag. Subclasses supply SelectSuite
 * and SYS_AskAI. Serialize and Deserialize replicate all six fields in one order. The shadow
 * constructor leaves every field at its default for Deserialize to fill.
 */
using Libs.Net.Shadow;
using Libs.Net.Concepts.Shared;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model {
    public abstract class CommandPlayerSelectSuiteBase : ICommandPlayerSelectSuite, IGameState {
        SuiteSelectReason m_reason;
        IPlayer m_player;

        int m_commandVersion;
        bool m_bHasBeenAskedBefore;
        bool m_bIsAnswered;
        bool m_bAskAI;

        /// <summary>
        /// Every field stays at its default until Deserialize fills it.
        /// </summary>
        public CommandPlayerSelectSuiteBase(ShadowConstructorOnly v) {
        }

        public CommandPlayerSelectSuiteBase(IPlayer player, SuiteSelectReason reason) {

            m_player = player;
            m_reason = reason;
        }

        #region ICommand Members

        public bool IsAnswered {
            get { return m_bIsAnswered; }
            set { m_bIsAnswered=value; }
        }

        /// <summary>
        /// Locked once answered or once the choice is handed to the AI.
        /// </summary>
        public bool IsLocked {
        get { return m_bIsAnswered || m_bAskAI; }
    }

    public bool AskAI {
        get { return m_bAskAI; }
        set { m_bAskAI = value; }
    }

    /// <summary>
    /// Needs m_player to be set, by the other constructor or by Deserialize.
    /// </summary>
    public int PlayerId {
            get { return m_player.Id; }
        }

        public int CommandVersion {
            get { return m_commandVersion; }
            set { m_commandVersion = value; }
        }

        public bool SYS_HasBeenAskedBefore {
            get { return m_bHasBeenAskedBefore; }
            set { m_bHasBeenAskedBefore = value; }
        }

        #endregion

        #region ICommand Members

        public IPlayer Player {
            get { return m_player; }
        }

        #endregion

        #region ICommand Members

        public SuiteSelectReason Reason {
            get { return m_reason; }
        }

        #endregion

        #region IShadowable Members

        ShadowTag m_shadowTag;

        public ShadowTag SYS_Tag {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        /// <summary>
        /// Deserialize reads these fields back in the same order.
        /// </summary>
        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan) {
            writer.Write(m_reason);
            writer.Write(m_player);
            writer.Write(m_commandVersion);
            writer.Write(m_bHasBeenAskedBefore);
            writer.Write(m_bIsAnswered);
            writer.Write(m_bAskAI);
        }

        public void Deserialize(IShadowReader reader) {
            reader.Read(out m_reason);
            reader.Read(out m_player);
            reader.Read(out m_commandVersion);
            reader.Read(out m_bHasBeenAskedBefore);
            reader.Read(out m_bIsAnswered);
            reader.Read(out m_bAskAI);
        }
        #endregion


        #region IShadowable Members


        /// <summary>
        /// Nothing here needs rebuilding after the fields are read.
        /// </summary>
        public void DeserializationComplete() {
        }

        #endregion

        #region ICommand Members

        public abstract void SYS_AskAI();

        #endregion

        #region ICommandPlayerSelectSuite Members

        public abstract void SelectSuite(CardSuite suite);

        #endregion
    }
}
