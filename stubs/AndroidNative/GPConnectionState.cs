// Stand-in for the Android plug-in's Google Play connection states.
public enum GPConnectionState
{
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED
}
