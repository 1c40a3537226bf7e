using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using Libs.Net;

namespace ClassicardLib.Client.Model
{
  public class CommandPlayerSelectSuiteShadow : CommandPlayerSelectSuiteBase
  {
    IShadowProxy m_proxy;

    /// <summary>
    /// Shadow of the host's suite selection command; only stores the proxy, with state set through
    /// the shadow base.
    /// </summary>
    public CommandPlayerSelectSuiteShadow(IShadowProxy proxy)
      : base(ShadowConstructorOnly.Value)
    {
      m_proxy = proxy;
    }

    /// <summary>
    /// Sends the suite with this command's version; the server ignores an answer to an older
    /// version or to a locked command.
    /// </summary>
    public override void SelectSuite(CardSuite suite)
    {
      m_proxy.Call("SelectSuite", CommandVersion, suite);
    }

    /// <summary>
    /// Lets the server's AI answer for the player.
    /// </summary>
    public override void SYS_AskAI()
    {
      m_proxy.Call("SYS_AskAI");
    }
  }
}
