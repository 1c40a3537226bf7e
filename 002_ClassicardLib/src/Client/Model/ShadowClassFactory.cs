using Libs.Net.Shadow;
using Libs.Net.Concepts.Client.Proxy;

using ClassicardLib.Client.Model.Proxy;

namespace ClassicardLib.Client.Model {
    /// <summary>
    /// Factory for the client-side shadow proxies. The proxy fields are static, so every factory
    /// instance shares one set of proxies.
    /// </summary>
    public class ShadowClassFactory : IShadowClassFactory {
        static GameProxy m_gameProxy;
        static DeckProxy m_deckProxy;
        static PlayerProxy m_playerProxy;
        static PileProxy m_pileProxy;
        static RuleProxy m_ruleProxy;
        static AwardInfoMgrProxy m_awardInfoMgrProxy;
    }
}
