/*
 * Keeps a player's lasting game statistics: counts of wins, survivals and losses, each with a
 * current and a best streak, kept apart for single-player and multiplayer games, plus counts and
 * streaks of bid results. The static AddRuleEvent takes a local player's event to the general
 * table and to the table of the rule set played. The instance AddRuleEvent sends each id to an
 * Add* method, which bumps one count, extends one streak, breaks the rival streaks and raises the
 * change event. Serialize and Deserialize move the fields in one fixed order behind their own
 * version number. Subclasses write their own fields after this block and count their own events
 * through AddGameEvent and Inc.
 */
using System;

using Lib.Storage.Persistent;

using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;

namespace ClassicardLib.Client.Persistence {
    /// <summary>
    /// Subclasses run the base Serialize and Deserialize before touching their own fields, so this
    /// block always comes first in the stream, as StatsGameHearts does.
    /// </summary>
    internal abstract class AStatsBase : APersistent {

        /// <summary>
        /// Single-player results; each win, survival or loss adds one to exactly one of these
        /// three.
        /// </summary>
        int m_spWins;
        int m_spSurvivals;
        int m_spLosses;

        /// <summary>
        /// A current streak counts results of one kind in a row and falls to zero when either of
        /// the other two results comes; its Max keeps the highest value the current streak has
        /// reached.
        /// </summary>
        int m_spWinStreakCurrent;
        int m_spWinStreakMax;
        int m_spSurvivalStreakCurrent;
        int m_spSurvivalStreakMax;
        int m_spLossStreakCurrent;
        int m_spLossStreakMax;

        /// <summary>
        /// The multiplayer counterparts; a multiplayer result never touches the single-player
        /// fields.
        /// </summary>
        int m_mpWins;
        int m_mpSurvivals;
        int m_mpLosses;

        int m_mpWinStreakCurrent;
        int m_mpWinStreakMax;
        int m_mpSurvivalStreakCurrent;
        int m_mpSurvivalStreakMax;
        int m_mpLossStreakCurrent;
        int m_mpLossStreakMax;

        /// <summary>
        /// Bid results are not split by game mode.
        /// </summary>
        int m_underBid;
        int m_rightOnBid;
        int m_overBid;

        /// <summary>
        /// The combined under-or-right-on streak survives under bids and right-on bids alike; only
        /// an over bid breaks it.
        /// </summary>
        int m_underBidStreakCurrent;
        int m_underBidStreakMax;
        int m_rightOnBidStreakCurrent;
        int m_rightOnBidStreakMax;
        int m_overBidStreakCurrent;
        int m_overBidStreakMax;
        int m_underBidOrRightOnBidStreakCurrent;
        int m_underBidOrRightOnBidStreakMax;

        public AStatsBase(int dataId)
            : base(dataId) {
        }

        #region Properties

        /// <summary>
        /// The totals add both modes: 3 single-player wins and 5 multiplayer wins give Wins = 8.
        /// </summary>
        public int Wins { get { return m_spWins + m_mpWins; } }
        public int Survivals { get { return m_spSurvivals + m_mpSurvivals; } }
        public int Losses { get { return m_spLosses + m_mpLosses; } }

        public int SPWins { get { return m_spWins; } }
        public int SPSurvivals { get { return m_spSurvivals; } }
        public int SPLosses { get { return m_spLosses; } }

        public int SPWinStreakCurrent { get { return m_spWinStreakCurrent; } }
        public int SPWinStreakMax { get { return m_spWinStreakMax; } }
        public int SPSurvivalStreakCurrent { get { return m_spSurvivalStreakCurrent; } }
        public int SPSurvivalStreakMax { get { return m_spSurvivalStreakMax; } }
        public int SPLossStreakCurrent { get { return m_spLossStreakCurrent; } }
        public int SPLossStreakMax { get { return m_spLossStreakMax; } }

        public int MPWins { get { return m_mpWins; } }
        public int MPSurvivals { get { return m_mpSurvivals; } }
        public int MPLosses { get { return m_mpLosses; } }

        public int MPWinStreakCurrent { get { return m_mpWinStreakCurrent; } }
        public int MPWinStreakMax { get { return m_mpWinStreakMax; } }
        public int MPSurvivalStreakCurrent { get { return m_mpSurvivalStreakCurrent; } }
        public int MPSurvivalStreakMax { get { return m_mpSurvivalStreakMax; } }
        public int MPLossStreakCurrent { get { return m_mpLossStreakCurrent; } }
        public int MPLossStreakMax { get { return m_mpLossStreakMax; } }

        public int UnderBids { get { return m_underBid; } }
        public int RightOnBids { get { return m_rightOnBid; } }
        public int OverBids { get { return m_overBid; } }

        /// <summary>
        /// The current bid streaks; the Max properties below hold their records.
        /// </summary>
        public int UnderBidStreak { get { return m_underBidStreakCurrent; } }
        public int UnderRightOnBidStreak { get { return m_underBidOrRightOnBidStreakCurrent; } }
        public int RightOnBidStreak { get { return m_rightOnBidStreakCurrent; } }
        public int OverBidStreak { get { return m_overBidStreakCurrent; } }

        public int UnderBidStreakMax { get { return m_underBidStreakMax; } }
        public int RightOnBidStreakMax { get { return m_rightOnBidStreakMax; } }
        public int OverBidStreakMax { get { return m_overBidStreakMax; } }
        public int UnderRightOnBidStreakMax { get { return m_underBidOrRightOnBidStreakMax; } }

        /// <summary>
        /// The sum of the three results of one mode, e.g. 4 wins + 1 survival + 2 losses = 7 games.
        /// </summary>
        public int SPGamesPlayed { get { return m_spLosses + m_spSurvivals + m_spWins; } }
        public int MPGamesPlayed { get { return m_mpLosses + m_mpSurvivals + m_mpWins; } }
        #endregion

        /// <summary>
        /// Subclasses zero their own fields and then call this, so the single change notice at the
        /// end sees every field at zero.
        /// </summary>
        public override void SetToDefault() {
            m_spWins = 0;
            m_spSurvivals = 0;
            m_spLosses = 0;

            m_spWinStreakCurrent = 0;
            m_spWinStreakMax = 0;

            m_spSurvivalStreakCurrent = 0;
            m_spSurvivalStreakMax = 0;

            m_spLossStreakCurrent = 0;
            m_spLossStreakMax = 0;

            m_mpWins = 0;
            m_mpSurvivals = 0;
            m_mpLosses = 0;

            m_mpWinStreakCurrent = 0;
            m_mpWinStreakMax = 0;

            m_mpSurvivalStreakCurrent = 0;
            m_mpSurvivalStreakMax = 0;

            m_mpLossStreakCurrent = 0;
            m_mpLossStreakMax = 0;

            m_underBid = 0;
            m_rightOnBid = 0;
            m_overBid = 0;

            m_underBidStreakCurrent = 0;
            m_underBidStreakMax = 0;

            m_rightOnBidStreakCurrent = 0;
            m_rightOnBidStreakMax = 0;

            m_overBidStreakCurrent = 0;
            m_overBidStreakMax = 0;

            m_underBidOrRightOnBidStreakCurrent = 0;
            m_underBidOrRightOnBidStreakMax = 0;

            // Sent once, after all fields are cleared, so listeners never see a half-reset table.
            SendOnChanged();

        }

        /// <summary>
        /// Written at the head of the block; Deserialize accepts only this number, so any change to
        /// the field list or its order needs a new value here.
        /// </summary>
        enum Version {
            Current = 5,
        }

        public override void Serialize(IWriter writer, out int rVersion) {
            // The base reports version 0; a subclass that calls this first then overwrites
            // rVersion with its own version.
            rVersion = 0;
            // The version comes first so Deserialize can refuse a block of another layout before
            // it reads any field.
            writer.Write((int)Version.Current);
            // After the version come 29 ints in this order; Deserialize must read them in exactly
            // the same order.
            writer.Write(m_spWins);
            writer.Write(m_spSurvivals);
            writer.Write(m_spLosses);

            writer.Write(m_spWinStreakCurrent);
            writer.Write(m_spWinStreakMax);

            writer.Write(m_spSurvivalStreakCurrent);
            writer.Write(m_spSurvivalStreakMax);

            writer.Write(m_spLossStreakCurrent);
            writer.Write(m_spLossStreakMax);

            writer.Write(m_mpWins);
            writer.Write(m_mpSurvivals);
            writer.Write(m_mpLosses);

            writer.Write(m_mpWinStreakCurrent);
            writer.Write(m_mpWinStreakMax);

            writer.Write(m_mpSurvivalStreakCurrent);
            writer.Write(m_mpSurvivalStreakMax);

            writer.Write(m_mpLossStreakCurrent);
            writer.Write(m_mpLossStreakMax);

            writer.Write(m_underBid);
            writer.Write(m_rightOnBid);
            writer.Write(m_overBid);

            writer.Write(m_underBidStreakCurrent);
            writer.Write(m_underBidStreakMax);

            writer.Write(m_rightOnBidStreakCurrent);
            writer.Write(m_rightOnBidStreakMax);

            writer.Write(m_overBidStreakCurrent);
            writer.Write(m_overBidStreakMax);

            writer.Write(m_underBidOrRightOnBidStreakCurrent);
            writer.Write(m_underBidOrRightOnBidStreakMax);

        }

        /// <summary>
        /// Reads the block Serialize wrote. The version argument is the subclass's; this block
        /// carries its own version first. A block of another version cannot be skipped, so it
        /// throws and the storage resets the table to its defaults.
        /// </summary>
        public override void Deserialize(IReader reader, int version) {
            int baseVersion;
            reader.Read(out baseVersion);
            // The check runs before any field is read, so a refused block leaves the fields as
            // they were.
            if (baseVersion != (int)Version.Current) {
                throw new System.IO.InvalidDataException();
            }
            // Same order as Serialize; a single field read out of place would shift every later
            // value.
            reader.Read(out m_spWins);
            reader.Read(out m_spSurvivals);
            reader.Read(out m_spLosses);

            reader.Read(out m_spWinStreakCurrent);
            reader.Read(out m_spWinStreakMax);

            reader.Read(out m_spSurvivalStreakCurrent);
            reader.Read(out m_spSurvivalStreakMax);

            reader.Read(out m_spLossStreakCurrent);
            reader.Read(out m_spLossStreakMax);

            reader.Read(out m_mpWins);
            reader.Read(out m_mpSurvivals);
            reader.Read(out m_mpLosses);

            reader.Read(out m_mpWinStreakCurrent);
            reader.Read(out m_mpWinStreakMax);

            reader.Read(out m_mpSurvivalStreakCurrent);
            reader.Read(out m_mpSurvivalStreakMax);

            reader.Read(out m_mpLossStreakCurrent);
            reader.Read(out m_mpLossStreakMax);

            reader.Read(out m_underBid);
            reader.Read(out m_rightOnBid);
            reader.Read(out m_overBid);

            reader.Read(out m_underBidStreakCurrent);
            reader.Read(out m_underBidStreakMax);

            reader.Read(out m_rightOnBidStreakCurrent);
            reader.Read(out m_rightOnBidStreakMax);

            reader.Read(out m_overBidStreakCurrent);
            reader.Read(out m_overBidStreakMax);

            reader.Read(out m_underBidOrRightOnBidStreakCurrent);
            reader.Read(out m_underBidOrRightOnBidStreakMax);
        }

        #region Rule events

        /// <summary>
        /// Counts one rule event (RuleEvent and the game's RuleEvent* ids) in the statistics: the
        /// general table and the table of the game played. Only the local player's events count;
        /// WIN, SURVIVE and LOSS are kept apart for single-player and multiplayer games, the bid
        /// results and the game's own events are not. GameAwards calls this for each
        /// IRules.OnRuleEvent; Awards then unlocks what the new counts reach.
        /// </summary>
        public static void AddRuleEvent(IPersistenceRegistry registry, RuleSet ruleSet, int eventId, bool bIsLocalPlayer, bool bIsSinglePlayer) {
            // Other players' events are dropped before any table is touched.
            if (!bIsLocalPlayer) {
                return;
            }
            // The general table counts every local event, whatever the rule set.
            registry.Get<StatsGeneral>().AddRuleEvent(eventId, bIsSinglePlayer);

            AStatsBase gameStats = null;
            // For a rule set not listed here, gameStats stays null and only the general table
            // counts the event.
            switch (ruleSet) {
                case RuleSet.Euchre: gameStats = registry.Get<StatsGameEuchre>(); break;
                case RuleSet.Hearts: gameStats = registry.Get<StatsGameHearts>(); break;
                case RuleSet.OhHell: gameStats = registry.Get<StatsGameOhHell>(); break;
                case RuleSet.Spades: gameStats = registry.Get<StatsGameSpades>(); break;
                case RuleSet.KnockoutWhist: gameStats = registry.Get<StatsGameWhistKnockout>(); break;
                case RuleSet.RomanianWhist: gameStats = registry.Get<StatsGameWhistRomanian>(); break;
            }
            if (gameStats != null) {
                gameStats.AddRuleEvent(eventId, bIsSinglePlayer);
            }
        }

        /// <summary>
        /// Counts the events every table keeps; any other id goes to AddGameEvent.
        /// </summary>
        void AddRuleEvent(int eventId, bool bIsSinglePlayer) {
            // The three bid results take no mode flag, so they count the same in single-player and
            // multiplayer games.
            switch (eventId) {
                case RuleEvent.WIN: AddWin(bIsSinglePlayer); break;
                case RuleEvent.SURVIVE: AddSurvival(bIsSinglePlayer); break;
                case RuleEvent.LOSS: AddLoss(bIsSinglePlayer); break;
                case RuleEvent.UNDERBID: AddUnderBid(); break;
                case RuleEvent.RIGHTONBID: AddRightOnBid(); break;
                case RuleEvent.OVERBID: AddOverBid(); break;
                // Ids not listed here go to the subclass, which counts them or lets them pass.
                default: AddGameEvent(eventId); break;
            }
        }

        /// <summary>
        /// Counts an event only this table knows (the general table's developer events, a game's
        /// RuleEvent* ids); others are ignored.
        /// </summary>
        protected virtual void AddGameEvent(int eventId) {
        }

        #endregion

        /// <summary>
        /// A win extends the win streak of its mode and breaks only that mode's loss and survival
        /// streaks. Example: single-player win streak 2 (max 2), then a single-player loss: win
        /// streak 0, loss streak 1, win max still 2.
        /// </summary>
        void AddWin(bool bIsSinglePlayer) {
            if (bIsSinglePlayer) {
                Add(ref m_spWins, ref m_spWinStreakCurrent, ref m_spWinStreakMax, ref m_spLossStreakCurrent, ref m_spSurvivalStreakCurrent);
                SendOnChanged();
                return;
            }
            Add(ref m_mpWins, ref m_mpWinStreakCurrent, ref m_mpWinStreakMax, ref m_mpLossStreakCurrent, ref m_mpSurvivalStreakCurrent);
            SendOnChanged();
        }
        /// <summary>
        /// A survival breaks the win and loss streaks of the same mode.
        /// </summary>
        void AddSurvival(bool bIsSinglePlayer) {
            if (bIsSinglePlayer) {
                Add(ref m_spSurvivals, ref m_spSurvivalStreakCurrent, ref m_spSurvivalStreakMax, ref m_spWinStreakCurrent, ref m_spLossStreakCurrent);
                SendOnChanged();
                return;
            }
            Add(ref m_mpSurvivals, ref m_mpSurvivalStreakCurrent, ref m_mpSurvivalStreakMax, ref m_mpWinStreakCurrent, ref m_mpLossStreakCurrent);
            SendOnChanged();
        }
        /// <summary>
        /// A loss breaks the win and survival streaks of the same mode.
        /// </summary>
        void AddLoss(bool bIsSinglePlayer) {
            if (bIsSinglePlayer) {
                Add(ref m_spLosses, ref m_spLossStreakCurrent, ref m_spLossStreakMax, ref m_spWinStreakCurrent, ref m_spSurvivalStreakCurrent);
                SendOnChanged();
                return;
            }
            Add(ref m_mpLosses, ref m_mpLossStreakCurrent, ref m_mpLossStreakMax, ref m_mpWinStreakCurrent, ref m_mpSurvivalStreakCurrent);
            SendOnChanged();
        }

        /// <summary>
        /// An over bid breaks the under, right-on and combined streaks.
        /// </summary>
        void AddOverBid() {
            Add(ref m_overBid, ref m_overBidStreakCurrent, ref m_overBidStreakMax, ref m_underBidStreakCurrent, ref m_rightOnBidStreakCurrent);
            SendOnChanged();
            m_underBidOrRightOnBidStreakCurrent = 0;
        }

        /// <summary>
        /// An under bid breaks the right-on and over streaks and extends the combined
        /// under-or-right-on streak.
        /// </summary>
        void AddUnderBid() {
            Add(ref m_underBid, ref m_underBidStreakCurrent, ref m_underBidStreakMax, ref m_rightOnBidStreakCurrent, ref m_overBidStreakCurrent);
            AddUnderOrRightOnBid();
            SendOnChanged();
        }

        /// <summary>
        /// A right-on bid breaks the under and over streaks and extends the combined
        /// under-or-right-on streak.
        /// </summary>
        void AddRightOnBid() {
            Add(ref m_rightOnBid, ref m_rightOnBidStreakCurrent, ref m_rightOnBidStreakMax, ref m_underBidStreakCurrent, ref m_overBidStreakCurrent);
            AddUnderOrRightOnBid();
            SendOnChanged();
        }

        /// <summary>
        /// Raises no change event itself; both callers send it right after.
        /// </summary>
        void AddUnderOrRightOnBid() {
            // The streak stops at Int32.MaxValue instead of wrapping.
            if (m_underBidOrRightOnBidStreakCurrent < Int32.MaxValue) {
                m_underBidOrRightOnBidStreakCurrent += 1;
                if (m_underBidOrRightOnBidStreakCurrent > m_underBidOrRightOnBidStreakMax) {
                    m_underBidOrRightOnBidStreakMax = m_underBidOrRightOnBidStreakCurrent;
                }
            }
        }

        #region Private Methods

        /// <summary>
        /// The one step every result shares. The count and the current streak stop at
        /// Int32.MaxValue instead of wrapping negative, and the max follows the current streak.
        /// Example: current 4, max 6 gives current 5, max 6; current 6, max 6 gives current 7, max
        /// 7.
        /// </summary>
        static void Add(ref int rNum, ref int rCurrentStreak, ref int rStreakMax, ref int rOtherStreak1, ref int rOtherStreak2) {
            if (rNum < Int32.MaxValue) {
                rNum += 1;
            }
            // The rival streaks are cleared even when the count has already reached
            // Int32.MaxValue.
            rOtherStreak1 = 0;
            rOtherStreak2 = 0;
            if (rCurrentStreak < Int32.MaxValue) {
                rCurrentStreak += 1;
                if (rCurrentStreak > rStreakMax) {
                    rStreakMax = rCurrentStreak;
                }
            }
        }

        /// <summary>
        /// For the counters of subclasses; the change event fires only when the value really grows,
        /// so a counter at Int32.MaxValue stays silent.
        /// </summary>
        protected void Inc(ref int rNum) {
            if (rNum < Int32.MaxValue) {
                rNum += 1;
                SendOnChanged();
            }
        }


        #endregion

    }

}
