using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
    public class CommandPlayerSelectBidShadow : CommandPlayerSelectBidBase
    {
        /// <summary>
        /// Shadow of the host's bid command; only the proxy is kept, and base state comes from the
        /// shadow.
        /// </summary>
        public CommandPlayerSelectBidShadow(IShadowProxy proxy)
            : base(ShadowConstructorOnly.Value)
        {
            m_proxy = proxy;
        }
    }
}
