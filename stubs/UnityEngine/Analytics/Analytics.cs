// Stand-in for the UnityEngine API: UnityEngine.Analytics.Analytics, which records what it is given in
// memory instead of sending it.
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult
	{
		Ok,
		NotInitialized,
		AnalyticsDisabled,
		TooManyItems,
		SizeLimitReached,
		TooManyRequests,
		InvalidData,
		UnsupportedPlatform
	}

	public static class Analytics
	{
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			StandInAnalytics.Add(customEventName, eventData);
			return AnalyticsResult.Ok;
		}

		public static AnalyticsResult SetUserId(string userId)
		{
			StandInAnalytics.UserId = userId;
			return AnalyticsResult.Ok;
		}
	}
}
