// Stand-in for the Android plug-in's native dialog: it is printed.
using UnityEngine;

public class AndroidMessage
{
	public static void Create(string title, string message)
	{
		Debug.Log("[dialog] " + title + ": " + message);
	}
}
