using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
    public class CommandPlayerSelectCardsShadow : CommandPlayerSelectCardsBase
    {
        IShadowProxy m_proxy;

        /// <summary>
        /// Shadow of the host's card selection command; the constructor only stores the proxy used
        /// for sending.
        /// </summary>
        public CommandPlayerSelectCardsShadow(IShadowProxy proxy)
            : base(ShadowConstructorOnly.Value)
        {
            m_proxy = proxy;
        }

        /// <summary>
        /// Sends the chosen card ids with this command's version; the server ignores an answer to
        /// an older version or to a locked command.
        /// </summary>
        public override void SelectCards(int[] cardIds)
        {
            m_proxy.Call("SelectCards", CommandVersion, cardIds);
        }

        public override void Pass()
        {
            m_proxy.Call("Pass", CommandVersion);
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
