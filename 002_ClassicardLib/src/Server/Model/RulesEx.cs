using Libs.Net.Shadow;
using Libs.Util.Container;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model
{
    public class RulesEx : RulesBase, IRulesEx
    {
        IConstArray<IPlayer> m_players;
        
        /// <summary>
        /// Unlike the base shadow constructor, this one applies SetToDefaults.
        /// </summary>
        public RulesEx(ShadowConstructorOnly v)
            : base(v)
        {
            SetToDefaults();
        }

        public RulesEx(RuleSet ruleSet,
            IRuleSetActiveHouseRules activeHouseRules,
            IConstArray<IPlayer> players) : 
            base(ruleSet)
        {
            HouseRules = new HouseRulesSettings
                (ruleSet, activeHouseRules);
            m_players = players;
            // base(ruleSet) has already run SetToDefaults once. This second call runs after
            // HouseRules and m_players are set.
            SetToDefaults();
        }

        public override void SetToDefaults()
        {
            base.SetToDefaults();
        }
        
        /// <summary>
        /// These give the server write access to values that RulesBase only exposes for reading.
        /// </summary>
        public PointSystem PointSystemEx
        {
            get { return m_pointSystem; }
            set { m_pointSystem = value; }
        }
        
        public CardSuite TrumpSuiteEx
        {
            get { return m_trumpSuite; }
            set { m_trumpSuite = value; }
        }

        /// <summary>
        /// The score hint is left unchanged.
        /// </summary>
        public void SetPointsDisplayHints(DisplayPointsHints hint)
        {
            m_displayPointsHintsPrimary = hint;
            m_displayPointsHintsSecondary = hint;
        }

        /// <summary>
        /// Every place shows hints, given as the int of DisplayPointsHints (0 clears them all).
        /// </summary>
        public void SetPointsDisplayHints(int hints)
        {
            SetPointsDisplayHints(DisplayPointsType.Primary, (DisplayPointsHints)hints);
            SetPointsDisplayHints(DisplayPointsType.Secondary, (DisplayPointsHints)hints);
            SetPointsDisplayHints(DisplayPointsType.Score, (DisplayPointsHints)hints);
        }

        /// <summary>
        /// The place shows nothing; Hide clears every place.
        /// </summary>
        public void SetPointsDisplayHints(DisplayPointsType place)
        {
            SetPointsDisplayHints(place, DisplayPointsHints.NONE);
        }

        /// <summary>
        /// The place shows the players' points, or with PointTypeBitField.Team their team's.
        /// </summary>
        public void SetPointsDisplayHints(DisplayPointsType place, int pointTypeBits)
        {
            DisplayPointsHints hints = DisplayPointsHints.POINTS;
            if ((pointTypeBits & (int)PointTypeBitField.Team) != 0)
            {
                hints |= DisplayPointsHints.TEAM;
            }
            SetPointsDisplayHints(place, hints);
        }

        /// <summary>
        /// Actual or Cumulative show the points, Round the points of the round, MakeNegative shows
        /// them as negative numbers; Cleared shows nothing.
        /// </summary>
        public void SetPointsDisplayHints(DisplayPointsType place, PointsDisplayHints pointsHints)
        {
            DisplayPointsHints hints = DisplayPointsHints.NONE;
            if ((pointsHints & (PointsDisplayHints.Actual | PointsDisplayHints.Cumulative)) != 0)
            {
                hints |= DisplayPointsHints.POINTS;
            }
            if ((pointsHints & PointsDisplayHints.Round) != 0)
            {
                hints |= DisplayPointsHints.ROUND;
            }
            if ((pointsHints & PointsDisplayHints.MakeNegative) != 0)
            {
                hints |= DisplayPointsHints.NEGATIVE;
            }
            SetPointsDisplayHints(place, hints);
        }

        /// <summary>
        /// The place shows the counters listed: Round and Cumulative the points, Match the
        /// matches won, Sandbags the overtricks.
        /// </summary>
        public void SetPointsDisplayHints(DisplayPointsType place, params DisplayPointsType[] counters)
        {
            DisplayPointsHints hints = DisplayPointsHints.NONE;
            foreach (DisplayPointsType counter in counters)
            {
                switch (counter)
                {
                    case DisplayPointsType.Round:
                    case DisplayPointsType.Cumulative:
                        hints |= DisplayPointsHints.POINTS;
                        break;
                    case DisplayPointsType.Match:
                        hints |= DisplayPointsHints.WINS;
                        break;
                    case DisplayPointsType.Sandbags:
                        hints |= DisplayPointsHints.SANDBAGS;
                        break;
                }
            }
            SetPointsDisplayHints(place, hints);
        }

        /// <summary>
        /// Stores the hints of a place (Primary, Secondary, Score; Hide clears all three). The
        /// counters (Round, Cumulative, ...) are no places, so they change nothing.
        /// </summary>
        public void SetPointsDisplayHints(DisplayPointsType place, DisplayPointsHints hints)
        {
            switch (place)
            {
                case DisplayPointsType.Hide:
                    m_displayPointsHintsPrimary = DisplayPointsHints.NONE;
                    m_displayPointsHintsSecondary = DisplayPointsHints.NONE;
                    m_displayPointsHintsScore = DisplayPointsHints.NONE;
                    break;
                case DisplayPointsType.Primary:
                    m_displayPointsHintsPrimary = hints;
                    break;
                case DisplayPointsType.Secondary:
                    m_displayPointsHintsSecondary = hints;
                    break;
                case DisplayPointsType.Score:
                    m_displayPointsHintsScore = hints;
                    break;
            }
        }

        /// <summary>
        /// Raises OnRuleEvent for the player of id playerId, with the connection id of its client.
        /// </summary>
        public void SendEvent(int eventId, int playerId)
        {
            for (int i = 0; i < m_players.Count; i++)
            {
                if (m_players[i].Id == playerId)
                {
                    SendOnRuleEvent(eventId, m_players[i].ConnId);
                    return;
                }
            }
        }
    }
}
