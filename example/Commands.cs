// Turns a typed line into what the engine would deliver: a button's message, time passing, a touch, a key, a hit.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Commands
{
	public static void Run(string line)
	{
		// The count of 2 splits off only the first word as the command; everything after it stays
		// together as the argument, which is empty when the line has a single word.
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string argument = words.Length > 1 ? words[1] : string.Empty;
		// Scenes.Hud is set only while the Gameplay scene is built, so every command but wait and
		// character needs that scene loaded first.
		if (Scenes.Hud == null && words[0] != "wait" && words[0] != "character")
		{
			Debug.Log("the Gameplay scene hasn't loaded yet: wait");
			return;
		}
		switch (words[0])
		{
			case "wait":
				// The argument is required here: an empty or non-numeric one makes float.Parse
				// throw, and Run does not catch it.
				Engine.Run(Seconds(argument));
				break;
			case "left":
			case "right":
				// Left touches element 0 of ToShowAfterStart (named UpArrow in Scenes) and right
				// touches element 1 (DownArrow); both get a collider at that spot. The touch is
				// held for the given seconds and then released, so "left 0.5" presses for half a
				// second.
				Engine.SetTouch(Scenes.Hud.ToShowAfterStart[words[0] == "left" ? 0 : 1].transform.position);
				Engine.Run(Seconds(argument));
				Engine.SetTouch(null);
				break;
			case "back":
				Engine.PressKey(KeyCode.Escape);
				Engine.RunFrame();
				break;
			case "focus":
				Engine.Focus(argument == "true");
				Engine.RunFrame();
				break;
			case "coin":
				// This delivers the Coin collider as a trigger hit; Player.OnTriggerEnter acts
				// only because Scenes tags that object "Coin".
				Scenes.Player.SendMessage("OnTriggerEnter", Scenes.Coin);
				Engine.RunFrame();
				break;
			case "crash":
				// Player.OnCollisionEnter ignores what the collision holds, so the boat's collider
				// here only makes the call look like a physics event.
				Scenes.Player.SendMessage("OnCollisionEnter", new Collision(Scenes.Boat));
				Engine.RunFrame();
				break;
			case "stunt":
				// Element 4 of ToShowAfterStart is StuntButton; while it is inactive in the
				// hierarchy, nothing is sent to the player.
				if (!Scenes.Hud.ToShowAfterStart[4].activeInHierarchy)
				{
					Debug.Log("the stunt button isn't shown");
					break;
				}
				Scenes.Player.SendMessage("PerformStunt");
				Engine.RunFrame();
				break;
			case "character":
				GameConstant.CurrentCharName = argument;
				Debug.Log("current character: " + argument + " (shown from the next level load)");
				break;
			case "show":
				Show();
				break;
			default:
				// Any other word is sent to the HUD object as a message name, so it must match a
				// method name exactly, case included.
				Scenes.Hud.SendMessage(words[0]);
				Engine.RunFrame();
				break;
		}
	}

	/// <summary>
	/// With the invariant culture, "0.5" parses the same way whatever the machine's locale.
	/// </summary>
	static float Seconds(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Show()
	{
		HUD2 hud = Scenes.Hud;
		Debug.Log("score " + hud.ScoreText.shownText + " | high score " + hud.HighScore.shownText + " | coins " + hud.TotalCoinsNumber.shownText);
		// The popup counts as up once its local y rises above -3; BuildHud starts it at -6, so it
		// reads "down" at first.
		Debug.Log("bottom popup " + (hud.BottomPopup.transform.localPosition.y > -3f ? "up" : "down") + ": " + hud.BottomText.shownText);
		Debug.Log("tutorial: " + hud.TutText.shownText + " | milestone: " + hud.MilestoneText.shownText + " | record: " + hud.EPRecordText.shownText);
		List<string> shown = new List<string>();
		foreach (GameObject go in new[] { hud.LosePopup, hud.PausePopup, hud.SettingsMenu, hud.SettingsPopup, hud.CreditsScreen, hud.LanguageScreen, hud.EPPopup, hud.GetCharacterScreen, hud.CharacterSelectCamera, hud.StoreCamera, hud.TutFadeScreen, hud.HighScoreFlag, hud.BackToIntroButton })
			if (go.activeInHierarchy)
				shown.Add(go.name);
		foreach (Transform page in hud.StoreScreen.transform)
			if (page.gameObject.activeInHierarchy)
				shown.Add(page.name);
		foreach (GameObject go in hud.ToShowAfterStart)
			if (go.activeInHierarchy)
				shown.Add(go.name);
		Debug.Log("shown: " + string.Join(", ", shown));
		if (hud.LanguageScreen.activeInHierarchy)
			Debug.Log("language border at " + hud.SelectedLangBorder.localPosition);
		string character = "none";
		// If several models are active, the last one in the loop is named; if none is active,
		// "none" is kept.
		foreach (Transform model in Scenes.Player.Characters)
			if (model.gameObject.activeSelf)
				character = model.name;
		Debug.Log("time scale " + Time.timeScale + " | stunt meter " + hud.StuntMeter.dimensions.y + "/610 | character " + character);
	}
}
