using Lib.Storage.DB;
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Xna.Framework;
using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Net;
using Libs.Util.Container;
using BeltaRo.Render;
using BeltaRo.UI.Widgets;
using BeltaRo;
using Lib.Storage.Persistent;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.View.Game
{
    public partial class GameAwards
    {
        /// <summary>
        /// Interval between award refreshes.
        /// </summary>
        private const int AWARD_REFRESH_PERIOD = 30;

        private IGame m_game;
        private byte m_connId;
        private IGameTextureManager m_texMgr;
        private AwardDisplayer m_awardDisplayer;
        private DOnStatsRuleEvent m_ruleEvent1;
        private DOnStatsRuleEvent m_ruleEvent2;
        private bool m_forceAwardUpdate;
        private DateTime m_timestamp;
        private IAwardsInfo m_localAwardInfo;
        IGameInfoArea m_infoArea;
        IPersistenceRegistry m_registry;
        IRules m_rules;
        IAwards m_awards;

        /// <summary>
        /// Counts the game's rule events into the local player's statistics in the registry's
        /// tables (the player is the one on connection connId); the awards unlock from there and
        /// are announced by the popup, drawn on device.
        /// </summary>
        public GameAwards(Microsoft.Xna.Framework.Graphics.GraphicsDevice device, IGame game, byte connId, IGameTextureManager texMgr, IGameInfoArea infoArea, IPersistenceRegistry registry)
        {
            m_game = game;
            m_connId = connId;
            m_texMgr = texMgr;
            m_infoArea = infoArea;
            m_registry = registry;
            m_localAwardInfo = registry.Get<IAwardsInfo>();
            m_awardDisplayer = new AwardDisplayer(device, texMgr);
            m_awards = registry.Get<IAwards>();
            if (m_awards != null)
            {
                m_awards.OnAwardObtained += m_awardDisplayer.Show;
            }
            StartStatsCatcher();
        }

        /// <summary>
        /// Follows the game to its current rules: a new match may bring a new rules object.
        /// </summary>
        public void Update()
        {
            if (m_game.Rules != m_rules)
            {
                ShutdownStatsCatcher();
                StartStatsCatcher();
            }
            m_awardDisplayer.Update();
        }

        /// <summary>
        /// Stops the stats catcher so the rule event handlers stop firing after disposal.
        /// </summary>
        public void Dispose()
        {
            ShutdownStatsCatcher();
            if (m_awards != null)
            {
                m_awards.OnAwardObtained -= m_awardDisplayer.Show;
                m_awards = null;
            }
        }

        public void Draw()
        {
            m_awardDisplayer.Draw();
        }

        private delegate void DOnStatsRuleEvent(IGame game, int localPlayerId, int eventId, int eventPlayerId);

        private void StartStatsCatcher()
        {
            m_ruleEvent1 = new DOnStatsRuleEvent(OnStatsRuleEvent);
            m_rules = m_game.Rules;
            if (m_rules != null)
            {
                m_rules.OnRuleEvent += new DOnRuleEvent(OnRuleEvent);
            }
        }

        private void ShutdownStatsCatcher()
        {
            if (m_rules != null)
            {
                m_rules.OnRuleEvent -= new DOnRuleEvent(OnRuleEvent);
                m_rules = null;
            }
            m_ruleEvent1 = null;
        }

        private void OnRuleEvent(IRules rules, int eventId, byte connId)
        {
            if (m_ruleEvent1 != null)
            {
                m_ruleEvent1(m_game, m_connId, eventId, connId);
            }
        }

        /// <summary>
        /// The statistics entry point, AStatsBase.AddRuleEvent, with the game's rule set and
        /// whether the event is the local player's.
        /// </summary>
        private void OnStatsRuleEvent(IGame game, int localPlayerId, int eventId, int eventPlayerId)
        {
            RuleSet ruleSet = ((RulesBase)game.Rules).RuleSet;
            AStatsBase.AddRuleEvent(m_registry, ruleSet, eventId, localPlayerId == eventPlayerId, game.IsSinglePlayer);
        }
    }
}
