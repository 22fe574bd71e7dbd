/*
 * Tests reach the game only through Launch, which resets shared state, and Run, which feeds
 * command lines and returns what was printed. Parallel runs are switched off because the engine,
 * these statics and the console writer are shared by every test.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, from the Splash scene, with a fresh engine, fresh statics and a PlayerPrefs file of its own.
public static class Game
{
	static readonly Type[] Fresh = { typeof(HUD2), typeof(Player), typeof(Gameplay), typeof(Boat), typeof(StoreSelect), typeof(GameConstant), typeof(inAppPurchases), typeof(Splash), typeof(AndroidInAppPurchaseManager), typeof(GooglePlayConnection), typeof(Everyplay), typeof(SmartLocalization.LanguageManager) };
	static StringWriter output;

	public static void Launch(string prefs = "", Action beforeStart = null)
	{
		Engine.Reset();
		foreach (Type type in Fresh)
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		string file = Path.GetTempFileName();
		// Prefs are given as "key = value" lines and turned into the tab-separated form the
		// PlayerPrefs stub reads.
		File.WriteAllText(file, prefs.Replace(" = ", "\t"));
		Engine.PrefsFile = file;
		output = new StringWriter();
		Console.SetOut(output);
		Scenes.Hud = null;
		if (beforeStart != null)
			beforeStart();
		Scenes.Register();
		Engine.LoadScene("Splash");
		Engine.Run(0.1f);
	}

	// A later launch, with the tutorial done.
	public static void LaunchAfterTutorial(string prefs = "", Action beforeStart = null)
	{
		Launch("GameplayCount = 5\nIsTutOver = 1\nIsSoundEnabled = 1\nCurrentCharName = Mac\n" + prefs, beforeStart);
	}

	public static string Run(params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run(line);
		string text = output.ToString();
		// Emptying the buffer makes each Run return only what was printed since the previous Run,
		// so the first Run after a launch also gets the launch's output.
		output.GetStringBuilder().Clear();
		return text;
	}

	public static int Count(string text, string part)
	{
		return text.Split(part).Length - 1;
	}
}
