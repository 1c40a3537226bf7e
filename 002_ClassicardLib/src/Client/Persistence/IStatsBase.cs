/*
 * Read-only view of a statistics table's counters. It covers overall wins, survivals and losses,
 * bid accuracy counts with their streaks, and single and multiplayer results with current and
 * maximum streaks. OnChanged is the persistent-content event, so a view can refresh when the
 * stored counters change.
 */
using Lib.Storage.Persistent;

namespace ClassicardLib.Client.Persistence
{
    internal interface IStatsBase
    {
        event DPersistentContentChanged OnChanged;

        int Wins { get; }

        int Survivals { get; }

        int Losses { get; }

        int SPWins { get; }

        int UnderBids { get; }

        int RightOnBids { get; }

        int OverBids { get; }

        int UnderBidStreak { get; }

        int UnderRightOnBidStreak { get; }

        int RightOnBidStreak { get; }

        int OverBidStreak { get; }

        int UnderBidStreakMax { get; }

        int UnderRightOnBidStreakMax { get; }

        int RightOnBidStreakMax { get; }

        int OverBidStreakMax { get; }

        int SPSurvivals { get; }

        int SPLosses { get; }

        int SPWinStreakCurrent { get; }

        int SPWinStreakMax { get; }

        int SPSurvivalStreakCurrent { get; }

        int SPSurvivalStreakMax { get; }

        int SPLossStreakCurrent { get; }

        int SPLossStreakMax { get; }

        int MPWins { get; }

        int MPSurvivals { get; }

        int MPLosses { get; }

        int MPWinStreakCurrent { get; }

        int MPWinStreakMax { get; }

        int MPSurvivalStreakCurrent { get; }

        int MPSurvivalStreakMax { get; }

        int MPLossStreakCurrent { get; }

        int MPLossStreakMax { get; }

        int SPGamesPlayed { get; }

        int MPGamesPlayed { get; }
    }
}
