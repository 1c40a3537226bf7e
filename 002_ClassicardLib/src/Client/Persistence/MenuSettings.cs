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
        /// Stores the value under the id's integer key; what happens with an existing key depends
        /// on DBAddEntry.
        /// </summary>
        public void Set(MenuSettingsId id, int value){
            DBAddEntry((int)id, value);
        }
    }
}
