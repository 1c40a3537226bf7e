using System;
using Libs.Net.Shadow;

using ClassicardLib.Client.Model.Proxy;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model {
    /// <summary>
    /// Factory for the client-side shadow proxies. The proxy fields are static, so every factory
    /// instance shares one set of proxies.
    /// </summary>
    /// <remarks>
    /// The client's side of the shared class list (ShadowClassIds): it builds the shadow of each
    /// class id, gives the proxy that raises the server's events on the shadows of a class, and
    /// tells the model version the shadows are built for.
    /// </remarks>
    public class ShadowClassFactory : IShadowClassFactory, IShadowRegistry, IShadowProxyRegistry {
        static GameProxy m_gameProxy;
        static DeckProxy m_deckProxy;
        static PlayerProxy m_playerProxy;
        static PileProxy m_pileProxy;
        static RuleProxy m_ruleProxy;
        static AwardInfoMgrProxy m_awardInfoMgrProxy;

        /// <summary>
        /// The version of the shared model; the server (TheServer.GetModelVersion) and the
        /// session properties (GameSessionProperties) carry the same.
        /// </summary>
        public const int MODEL_VERSION = 8;

        static Func<IShadowProxy, IShadowable>[] g_shadows = new Func<IShadowProxy, IShadowable>[ShadowClassIds.Count];
        static ProxyBase[] g_proxies = new ProxyBase[ShadowClassIds.Count];

        /// <summary>
        /// The shadows that call the server keep the proxy they are given; the others need none.
        /// The award manager is not replicated (the server's world has none), so no class id
        /// leads to its proxy.
        /// </summary>
        static ShadowClassFactory() {
            m_gameProxy = new GameProxy();
            m_deckProxy = new DeckProxy();
            m_playerProxy = new PlayerProxy();
            m_pileProxy = new PileProxy();
            m_ruleProxy = new RuleProxy();
            m_awardInfoMgrProxy = new AwardInfoMgrProxy();

            Add(typeof(GameWorldBase), m_gameProxy, p => new GameShadow());
            Add(typeof(DeckBase), m_deckProxy, p => new DeckShadow());
            Add(typeof(CardListBase), null, p => new CardListShadow());
            Add(typeof(CardBase), null, p => new CardShadow());
            Add(typeof(PileBase), m_pileProxy, p => new PileShadow());
            Add(typeof(PlayerBase), m_playerProxy, p => new PlayerShadow(p));
            Add(typeof(TricksBase), null, p => new TricksShadow());
            Add(typeof(RulesBase), m_ruleProxy, p => new RulesShadow());
            Add(typeof(HouseRulesSettingsBase), null, p => new HouseRulesSettingsShadow());
            Add(typeof(HouseRuleBase), null, p => new HouseRuleShadow());
            Add(typeof(TeamMgrBase), null, p => new TeamMgrShadow());
            Add(typeof(TeamBase), null, p => new TeamShadow());
            Add(typeof(ScoreBoardBase), null, p => new ScoreBoardShadow());
            Add(typeof(GameLobbyBase), null, p => new GameLobbyShadow(p));
            Add(typeof(CommandPlayerSelectBidBase), null, p => new CommandPlayerSelectBidShadow(p));
            Add(typeof(CommandPlayerSelectCardsBase), null, p => new CommandPlayerSelectCardsShadow(p));
            Add(typeof(CommandPlayerSelectSuiteBase), null, p => new CommandPlayerSelectSuiteShadow(p));
        }

        static void Add(Type sharedBase, ProxyBase proxy, Func<IShadowProxy, IShadowable> create) {
            int classId = ShadowClassIds.Get(sharedBase);
            g_shadows[classId] = create;
            g_proxies[classId] = proxy;
        }

        #region IShadowClassFactory Members

        public int ModelVersion {
            get { return MODEL_VERSION; }
        }

        public IShadowable CreateShadow(int classId, IShadowProxy proxy) {
            return g_shadows[classId](proxy);
        }

        #endregion

        #region IShadowRegistry Members

        public int GetClassId(Type type) {
            return ShadowClassIds.Get(type);
        }

        #endregion

        #region IShadowProxyRegistry Members

        /// <returns>The client proxy of the class, or null when its server object raises no
        /// events.</returns>
        public ProxyBase GetProxy(int classId) {
            if (classId < 0 || classId >= g_proxies.Length) {
                return null;
            }
            return g_proxies[classId];
        }

        #endregion
    }
}
