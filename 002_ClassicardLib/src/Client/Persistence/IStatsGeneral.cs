using Lib.Storage.Persistent;

namespace ClassicardLib.Client.Persistence
{
    internal interface IStatsGeneral : IStatsBase
    {
        /// <summary>
        /// Counter that is only read through this interface.
        /// </summary>
        int PlayedOnDevServer { get; }

        /// <summary>
        /// You are friends with one of the dev players.
        /// </summary>
        int MetPlayersThatPlayedTheDev { get; }

        /// <summary>
        /// You are friends with one of the dev.
        /// </summary>
        int MetTheDev { get; }
    }
}
