// Stands in for Steamworks.NET's SteamUserStats (the Steam achievements API): a plain in-process
// table of achievements; ids the host never registered are unknown and answer false.
namespace Steamworks
{
    public static class SteamUserStats
    {
        /// <summary>Marks a known achievement as unlocked; false for an id Steam does not know.</summary>
        public static bool SetAchievement(string pchName)
        {
            return StandIn.SteamAchievements.Set(pchName);
        }
    }
}
