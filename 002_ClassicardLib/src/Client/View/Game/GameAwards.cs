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

        /// <summary>
        /// Stops the stats catcher so the rule event handlers stop firing after disposal.
        /// </summary>
        public void Dispose()
        {
            ShutdownStatsCatcher();
        }

        public void Draw()
        {
            m_awardDisplayer.Draw();
        }

        private delegate void DOnStatsRuleEvent(IGame game, int localPlayerId, int eventId, int eventPlayerId);
    }
}
