namespace ClassicardLib.Client.Persistence
{
    /// <summary>
    /// Table ids are stored with the data; renumbering one would make old saves load into the wrong
    /// table.
    /// </summary>
    public enum PersistentTables
    {
        Options = 0,
        Awards = 1,
        StatsGeneral = 2,
        StatsEuchre = 3,
        StatsHearts = 4,
        StatsOhHell = 5,
        StatsSpades = 6,
        StatsWhistKnockout = 7,
        StatsWhistRomanian = 8,
        MenuSettings = 9
    }

    /// <summary>
    /// The statistics tables' ids under the name the stats tables use; the same numbers as
    /// PersistentTables.
    /// </summary>
    internal enum StatsId
    {
        GameHearts = PersistentTables.StatsHearts
    }

    /// <summary>
    /// The simple database tables' ids; the same numbers as PersistentTables.
    /// </summary>
    internal enum DBId
    {
        MenuSettings = PersistentTables.MenuSettings
    }
}
