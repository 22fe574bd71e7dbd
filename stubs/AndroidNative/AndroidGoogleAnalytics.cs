// Stand-in for the Android plug-in's Google Analytics: an event is printed, not sent.
using UnityEngine;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void SendEvent(string category, string action, string label, long value)
	{
		Debug.Log("[google analytics] " + category + " / " + action + " / " + label);
	}
}
