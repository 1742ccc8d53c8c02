/*
 * Severity levels for reported errors, ordered from Debug at zero up to Critical.
 */
namespace Assets.Scripts.IOToolkit.Analytics.GameAnalytics
{
    public enum GameAnalyticsErrorSeverity
    {
        Debug,
        Info,
        Warning,
        Error,
        Critical
    }
}
