using Lib.Storage.Persistent;

namespace ClassicardLib.Client.Persistence
{
    /// <summary>
    /// The tables of the save file, one for each PersistentTables id and at that index: options,
    /// awards, the general and the six games' statistics, and the menu settings. The awards listen
    /// to the statistics tables, so an award unlocks when a statistic reaches it.
    /// </summary>
    public class PersistenceRegistry : IPersistenceRegistry
    {
        APersistent[] m_tables;

        public PersistenceRegistry()
        {
            StatsGeneral statsGeneral = new StatsGeneral();
            StatsGameEuchre statsEuchre = new StatsGameEuchre();
            StatsGameHearts statsHearts = new StatsGameHearts();
            StatsGameOhHell statsOhHell = new StatsGameOhHell();
            StatsGameSpades statsSpades = new StatsGameSpades();
            StatsGameWhistKnockout statsWhistKnockout = new StatsGameWhistKnockout();
            StatsGameWhistRomanian statsWhistRomanian = new StatsGameWhistRomanian();

            m_tables = new APersistent[]
            {
                new GameOptions(),
                new Awards(statsGeneral, statsEuchre, statsHearts, statsOhHell, statsSpades, statsWhistKnockout, statsWhistRomanian),
                statsGeneral,
                statsEuchre,
                statsHearts,
                statsOhHell,
                statsSpades,
                statsWhistKnockout,
                statsWhistRomanian,
                new MenuSettings(),
            };
        }

        #region IPersistenceRegistry Members

        public int Count
        {
            get { return m_tables.Length; }
        }

        public APersistent this[int index]
        {
            get { return m_tables[index]; }
        }

        /// <summary>
        /// The first table that is a T (a table class or an interface such as IGameOptions,
        /// IMenuSettings, IAwardsInfo or IStatsGameHearts), or null.
        /// </summary>
        public T Get<T>() where T : class
        {
            for (int i = 0; i < m_tables.Length; ++i)
            {
                T table = m_tables[i] as T;
                if (table != null)
                {
                    return table;
                }
            }
            return null;
        }

        #endregion
    }
}
