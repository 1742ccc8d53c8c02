/*
 * Holds the GameAnalytics game key and secret key as compile-time constants.
 */
namespace Assets.Scripts.System.PlatformBuild.Platforms
{
    public class GlobalConstants
    {
        // Game analytics
        public const string GameAnalyticsId = "YOUR_GAMEANALYTICS_GAME_KEY";
        public const string GameAnalyticsSecret = "YOUR_GAMEANALYTICS_SECRET_KEY";
    }
}
