using Lib.Storage.DB;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Client.Persistence {
    /// <summary>
    /// Menu settings stored as integer entries in a simple database, keyed by MenuSettingsId.
    /// </summary>
    internal class MenuSettings : ASimpleDBBase, IMenuSettings {

        public MenuSettings()
            : base((int)DBId.MenuSettings) {
        }
        public bool Contains(MenuSettingsId id){
            return DBContainsEntry((int)id);
        }
        /// <summary>
        /// The stored value, or defaultValue when none is stored or it lies outside min..max (both
        /// included), as when a menu has fewer choices than when the value was saved.
        /// </summary>
        public int Get(MenuSettingsId id, int min, int max, int defaultValue){
            if (DBContainsEntry((int)id)) {
                int value = DBGetEntry((int)id);
                if (value >= min && value <= max) {
                    return value;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// Stores the value under the id's integer key; what happens with an existing key depends
        /// on DBAddEntry.
        /// </summary>
        public void Set(MenuSettingsId id, int value){
            DBAddEntry((int)id, value);
        }
    }
}
