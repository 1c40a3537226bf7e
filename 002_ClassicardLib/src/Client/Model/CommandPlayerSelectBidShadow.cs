using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
    public class CommandPlayerSelectBidShadow : CommandPlayerSelectBidBase
    {
        IShadowProxy m_proxy;

        /// <summary>
        /// Shadow of the host's bid command; only the proxy is kept, and base state comes from the
        /// shadow.
        /// </summary>
        public CommandPlayerSelectBidShadow(IShadowProxy proxy)
            : base(ShadowConstructorOnly.Value)
        {
            m_proxy = proxy;
        }

        /// <summary>
        /// Sends the answer with this command's version; the server ignores it when the command
        /// has moved on or is locked.
        /// </summary>
        public override void SelectBid(BidType bid)
        {
            m_proxy.Call("SelectBid", CommandVersion, bid);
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
