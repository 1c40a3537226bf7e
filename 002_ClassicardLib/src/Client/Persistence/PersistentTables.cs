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
}
