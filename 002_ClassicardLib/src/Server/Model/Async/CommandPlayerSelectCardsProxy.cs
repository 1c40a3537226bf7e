using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using Libs.Util.Container;
using Libs.Net.Shadow;

namespace ClassicardLib.Server.Model.Async
{
    /// <summary>
    /// Result wrapper whose answer properties all read through to m_realAnswer; CommandVersion is
    /// the only value it keeps itself.
    /// </summary>
    public class CommandValidatedPlayerSelectCards
        : ICommandPlayerSelectCardsResult
    {
        int m_commandVersion;
        IAyncManager m_mgr;
        IPlayerEx m_player;
        int m_minCards;
        int m_maxCards;
        CardSelectReason m_reason;
        CardTarget m_target;
        bool m_bAllowPass;
        ICommandPlayerSelectCardsResult m_realAnswer;
        Dictionary<int, bool> m_validationUniqueCardDict;

        public int CommandVersion 
        {
            get { return m_commandVersion; }
            set { m_commandVersion = value; }
        }
        /// <summary>
        /// These three need m_realAnswer assigned first, otherwise reading them throws
        /// NullReferenceException.
        /// </summary>
        public bool PlayerPassed { get { return m_realAnswer.PlayerPassed; } }
        public IPlayerEx PlayerEx { get { return m_realAnswer.PlayerEx; } }
        public IConstArray<ICardEx> CardsEx { get { return m_realAnswer.CardsEx; } }
    }

    public class CommandPlayerSelectCardsProxy : ProxyBase
    {
        public CommandPlayerSelectCardsProxy() { }
    }
}
