/*
 * Server lobby model that passes lobby actions on to a server lobby. An instance made by the
 * deserialization constructor has no server lobby, so each forwarding call does nothing on it. The
 * IGameLobby overrides of SelectSeat and KickPlayer without a caller id are empty; only the
 * overloads that also take the caller's connection id reach the server lobby.
 */
namespace ClassicardLib.Server.Model
{
    using Libs.Net.Shadow;
    using ClassicardLib.Shared.Model;


    internal class GameLobbyEx : GameLobbyBase
    {
        /// <summary>
        /// Stays null on the deserialization path, which is why every forwarding call checks it
        /// first.
        /// </summary>
        IServerLobby m_serverLobby;

        // Deserialization Constructor
        public GameLobbyEx(ShadowConstructorOnly v)
            : base(v)
        {
        }

        // Normal Constructor
        public GameLobbyEx(IServerLobby serverLobby)
        {
            m_serverLobby = serverLobby;
            SetToDefaults();
        }

        /// <summary>
        /// The lobby holds no state of its own to reset.
        /// </summary>
        public override void SetToDefaults()
        {
        }

        /// <include file='IServerLobby.xdoc' path='IServerLobby/SelectSeatByConnId/*'/>
        public void SelectSeat(byte connId, byte fromPlayerConnId, int toPlayerIdx)
        {
            // The caller's connection id is passed along with the request so that the server lobby
            // can check it.
            if (m_serverLobby != null)
            {
                m_serverLobby.SelectSeat(connId, fromPlayerConnId, toPlayerIdx);
            }
        }

        /// <include file='IServerLobby.xdoc' path='IServerLobby/KickPlayer/*'/>
        public void KickPlayer(byte connId, byte kickPlayerConnId)
        {
            if (m_serverLobby != null)
            {
                m_serverLobby.KickPlayer(connId, kickPlayerConnId);
            }
        }

        #region IGameLobby Members

        /// <summary>
        /// Empty, so this overload without the caller's id never moves a seat.
        /// </summary>
        public override void SelectSeat(byte fromPlayerConnId, int toPlayerIdx)
        {
        }

        public override void KickPlayer(byte kickPlayerConnId)
        {
        }

        /// <summary>
        /// The match calls pass on to the server lobby.
        /// </summary>
        public override void StartGame() { if (m_serverLobby != null) m_serverLobby.StartGame(); }
        public override void ContinueGame() { if (m_serverLobby != null) m_serverLobby.ContinueGame(); }
        public override void ContinueToLobby() { if (m_serverLobby != null) m_serverLobby.ContinueToLobby(); }

        #endregion
    }
}
