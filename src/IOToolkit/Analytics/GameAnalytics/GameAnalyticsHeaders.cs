/*
 * Names the HTTP header that carries the request's authorization value.
 */
namespace Assets.Scripts.IOToolkit.Analytics.GameAnalytics
{
    public static class GameAnalyticsHeaders
    {
        public const string Authorization = "Authorization";
    }
}
