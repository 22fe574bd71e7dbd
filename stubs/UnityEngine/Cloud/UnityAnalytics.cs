// Stand-in for Unity Analytics: an event is printed, not sent.
using System.Collections.Generic;

namespace UnityEngine.Cloud.Analytics
{
	public static class UnityAnalytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			List<string> pairs = new List<string>();
			foreach (KeyValuePair<string, object> pair in eventData)
				pairs.Add(pair.Key + ": " + pair.Value);
			Debug.Log("[unity analytics] " + customEventName + " {" + string.Join(", ", pairs) + "}");
		}
	}
}
