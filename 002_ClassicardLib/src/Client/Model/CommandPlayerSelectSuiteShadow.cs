using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using Libs.Net;

namespace ClassicardLib.Client.Model
{
  public class CommandPlayerSelectSuiteShadow : CommandPlayerSelectSuiteBase
  {
    /// <summary>
    /// Shadow of the host's suite selection command; only stores the proxy, with state set through
    /// the shadow base.
    /// </summary>
    public CommandPlayerSelectSuiteShadow(IShadowProxy proxy)
      : base(ShadowConstructorOnly.Value)
    {
      m_proxy = proxy;
    }
  }
}
