// Stand-in for the Adjust SDK: a tracked event is printed, not sent.
using UnityEngine;

namespace com.adjust.sdk
{
	public static class Adjust
	{
		public static void trackEvent(AdjustEvent adjustEvent)
		{
			Debug.Log("[adjust] " + adjustEvent.eventToken);
		}
	}
}
