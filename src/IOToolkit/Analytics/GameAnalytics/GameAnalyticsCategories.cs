/*
 * String constants naming the analytics event categories: user, session end, design and error.
 */
namespace Assets.Scripts.IOToolkit.Analytics.GameAnalytics
{
    public static class GameAnalyticsCategories
    {
        public const string User = "user";
        public const string SessionEnd = "session_end";
        public const string Design = "design";
        public const string Error = "error";
    }
}
