/*
 * Holds the analytics REST endpoint roots for sandbox and live, the sandbox key pair and the SDK
 * version label, all as compile-time constants; both endpoint roots end with a slash.
 */
namespace Assets.Scripts.IOToolkit.Analytics.GameAnalytics
{
    public static class GameAnalyticsConstants
    {
        public const string ApiSandboxUrl = "http://sandbox-api.gameanalytics.com/";
        public const string ApiUrl = "http://api.gameanalytics.com/";

        public const string SandboxGameKey = "YOUR_SANDBOX_GAME_KEY";
        public const string SandboxSecretKey = "YOUR_SANDBOX_SECRET_KEY";

        public const string SdkVersion = "rest api v2";
    }
}
