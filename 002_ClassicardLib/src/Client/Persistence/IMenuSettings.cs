/*
 * Ids and access for small integer menu settings. Get takes a range and a default, so each caller
 * passes the bounds of its own choices.
 */
namespace ClassicardLib.Client.Persistence
{
    internal enum MenuSettingsId
    {
        MenuMPCreate_GameTypeIdx = 4096,
        MenuMPCreate_NumPrivateSeats = 4097,
        MenuMP_SessionTypeId = 4098,
        MenuMP_ResponseTimeLimit = 4099
    }

    internal interface IMenuSettings
    {
        bool Contains(MenuSettingsId id);

        int Get(MenuSettingsId id, int min, int max, int defaultValue);

        void Set(MenuSettingsId id, int value);
    }
}
