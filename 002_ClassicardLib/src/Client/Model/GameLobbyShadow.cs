using Libs.Net.Shadow;
using B = ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
  public class GameLobbyShadow : B.GameLobbyBase
  {
    IShadowProxy m_proxy;

    /// <summary>
    /// The shadow constructor of the base is used so only the proxy is set; state arrives through
    /// the proxy.
    /// </summary>
    public GameLobbyShadow( IShadowProxy proxy )
      : base( ShadowConstructorOnly.Value )
    {
      m_proxy = proxy;
    }

    /// <summary>
    /// Asks the server to move the player of fromConnId to the seat toPlayerIdx; the server adds
    /// this client's connection id.
    /// </summary>
    public override void SelectSeat( byte fromConnId, int toPlayerIdx )
    {
      m_proxy.Call( "SelectSeat", fromConnId, toPlayerIdx );
    }

    public override void KickPlayer( byte kickPlayerConnId )
    {
      m_proxy.Call( "KickPlayer", kickPlayerConnId );
    }

    public override void StartGame() { m_proxy.Call( "StartGame" ); }
    public override void ContinueGame() { m_proxy.Call( "ContinueGame" ); }
    public override void ContinueToLobby() { m_proxy.Call( "ContinueToLobby" ); }
  }
}
