// The start: the host's part of the engine. It opens the Splash scene and plays the typed lines.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.PrefsFile = "skate-prefs.txt";
		Scenes.Register();
		Engine.LoadScene("Splash");
		string line;
		while ((line = Console.ReadLine()) != null)
			Commands.Run(line);
	}
}
