/*
 * Route names for the analytics API's init and events calls.
 */
namespace Assets.Scripts.IOToolkit.Analytics.GameAnalytics
{
    public static class GameAnalyticsMethods
    {
        public const string Init = "init";
        public const string Events = "events";
    }
}
