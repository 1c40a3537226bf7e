/*
 * Per-game statistics interfaces, each extending IStatsBase with one game's counters: Euchre,
 * Hearts, Oh Hell, Spades, and the Knockout and Romanian whist games. StatsGameWhistKnockout
 * implements the Knockout one.
 */
using Lib.Storage.Persistent;

namespace ClassicardLib.Client.Persistence
{
    internal interface IStatsGameEuchre : IStatsBase
    {
        int OneManArmy { get; }

        int Euchre { get; }

        int SuperEuchre { get; }

        int HailToTheKing { get; }
    }

    internal interface IStatsGameHearts : IStatsBase
    {
        int ShootTheMoon { get; }

        int ShootTheSun { get; }

        int FlawlessVictory { get; }

        int Steamrolled { get; }
    }

    internal interface IStatsGameOhHell : IStatsBase
    {
        int GotAllTricks { get; }

        int BidWon { get; }
    }

    internal interface IStatsGameSpades : IStatsBase
    {
        int DoubleNIL { get; }

        int DoubleBlindNIL { get; }

        int ShootTheMoon { get; }

        int BlindShootTheMoon { get; }

        /// <summary>
        /// round bag penalized
        /// </summary>
        int Sandbagged { get; }
    }

    /// <summary>
    /// Each counter here is raised by one RuleEventWhistKnockout case in
    /// StatsGameWhistKnockout.AddGameEvent.
    /// </summary>
    internal interface IStatsGameWhistKnockout : IStatsBase
    {
        int ReturnFromDogsLife { get; }

        int KOInFirstRound { get; }

        int KO { get; }

        int TwoRoundGame { get; }

        int TenRoundGame { get; }
    }

    internal interface IStatsGameWhistRomanian : IStatsBase
    {
        int GotAllTricks { get; }
    }
}
