// Plain stand-in for Unity Analytics (UnityEngine.Analytics): no network; each event is recorded with the engine and printed by the start.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok }

	public static class Analytics
	{
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			return Record(customEventName, eventData);
		}

		internal static AnalyticsResult Record(string name, IDictionary<string, object> eventData)
		{
			string values = eventData == null ? "" : string.Join(" ", eventData.Select(p => p.Key + "=" + p.Value));
			Engine.Report(("analytics " + name + " " + values).TrimEnd());
			return AnalyticsResult.Ok;
		}
	}
}

namespace UnityEngine.Analytics.Experimental
{
	public static class AnalyticsEvent
	{
		public static AnalyticsResult GameStart(IDictionary<string, object> eventData = null)
		{
			return Analytics.Record("game_start", eventData);
		}
	}
}
