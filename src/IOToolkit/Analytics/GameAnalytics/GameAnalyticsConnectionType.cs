/*
 * Network connection kinds for analytics, with Offline as the zero default.
 */
namespace Assets.Scripts.IOToolkit.Analytics.GameAnalytics
{
    public enum GameAnalyticsConnectionType
    {
        Offline,
        Wwan,
        Wifi,
        Lan
    }
}
