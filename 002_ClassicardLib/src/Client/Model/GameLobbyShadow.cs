using Libs.Net.Shadow;
using B = ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
  public class GameLobbyShadow : B.GameLobbyBase
  {
    /// <summary>
    /// The shadow constructor of the base is used so only the proxy is set; state arrives through
    /// the proxy.
    /// </summary>
    public GameLobbyShadow( IShadowProxy proxy )
      : base( ShadowConstructorOnly.Value )
    {
      m_proxy = proxy;
    }
  }
}
