// Stand-in for the Android plug-in's Google Play sign-in: not connected until connect(), which signs in.
using UnityEngine;

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static GPConnectionState state;

	public void connect()
	{
		state = GPConnectionState.STATE_CONNECTED;
		Debug.Log("[google play] signed in");
	}
}
