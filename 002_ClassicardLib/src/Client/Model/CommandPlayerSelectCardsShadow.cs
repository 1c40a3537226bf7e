using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
    public class CommandPlayerSelectCardsShadow : CommandPlayerSelectCardsBase
    {
        /// <summary>
        /// Shadow of the host's card selection command; the constructor only stores the proxy used
        /// for sending.
        /// </summary>
        public CommandPlayerSelectCardsShadow(IShadowProxy proxy)
            : base(ShadowConstructorOnly.Value)
        {
            m_proxy = proxy;
        }
    }
}
