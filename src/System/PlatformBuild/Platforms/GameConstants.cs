/*
 * Platform identity and analytics key constants for this build; PlatformName is a mutable static
 * field rather than a constant.
 */
namespace Assets.Scripts.System.PlatformBuild.Platforms
{
    internal class GameConstants
    {
        public const string Id = "Itchio";
        public static string PlatformName = "DRM free";
        public const string GameAnalyticsId = "YOUR_GAMEANALYTICS_GAME_KEY";
        public const string GameAnalyticsSecret = "YOUR_GAMEANALYTICS_SECRET_KEY";
    }
}
