// Stand-in for the UnityEngine API, host side: what UnityEngine.Analytics.Analytics was given.
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
	public sealed class RecordedAnalyticsEvent
	{
		internal RecordedAnalyticsEvent(string name, IDictionary<string, object> data)
		{
			Name = name;
			Data = data;
		}

		public string Name { get; private set; }

		public IDictionary<string, object> Data { get; private set; }
	}

	public static class StandInAnalytics
	{
		private static readonly List<RecordedAnalyticsEvent> _events = new List<RecordedAnalyticsEvent>();

		/// <summary>The custom events in the order they were sent, each with a copy of its data.</summary>
		public static IReadOnlyList<RecordedAnalyticsEvent> Events
		{
			get { return _events.ToArray(); }
		}

		/// <summary>The last id given to SetUserId, or null.</summary>
		public static string UserId { get; internal set; }

		public static void Clear()
		{
			_events.Clear();
			UserId = null;
		}

		internal static void Add(string name, IDictionary<string, object> data)
		{
			var copy = data == null ? new Dictionary<string, object>() : new Dictionary<string, object>(data);
			_events.Add(new RecordedAnalyticsEvent(name, copy));
		}
	}
}
