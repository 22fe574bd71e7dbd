/*
 * Keeps settings and progress in PlayerPrefs under keys equal to the property names, so every get
 * and set goes straight to the store. The three plain static flags exist only in memory. Booleans
 * are stored as the ints 1 and 0 through SetBool and GetBool.
 */
using UnityEngine;

public static class GameConstant
{
	public static bool IsSpecialcharacter;
	public static bool IsEPRecordingOn;
	public static bool IsEPVideoRecorded;

	public static int GameplayCount
	{
		// A key that has never been set reads as 0, so a fresh store starts these counters at
		// zero.
		get { return PlayerPrefs.GetInt("GameplayCount"); }
		set { PlayerPrefs.SetInt("GameplayCount", value); }
	}

	public static int HighScore
	{
		get { return PlayerPrefs.GetInt("HighScore"); }
		set { PlayerPrefs.SetInt("HighScore", value); }
	}

	public static int TotalCoins
	{
		get { return PlayerPrefs.GetInt("TotalCoins"); }
		set { PlayerPrefs.SetInt("TotalCoins", value); }
	}

	public static int NoOfFGGIiven
	{
		get { return PlayerPrefs.GetInt("NoOfFGGIiven"); }
		set { PlayerPrefs.SetInt("NoOfFGGIiven", value); }
	}

	public static float NextFGTime
	{
		get { return PlayerPrefs.GetFloat("NextFGTime"); }
		set { PlayerPrefs.SetFloat("NextFGTime", value); }
	}

	public static float NextFGTotalTime
	{
		get { return PlayerPrefs.GetFloat("NextFGTotalTime"); }
		set { PlayerPrefs.SetFloat("NextFGTotalTime", value); }
	}

	public static bool IsSoundEnabled
	{
		get { return GetBool("IsSoundEnabled"); }
		set { SetBool("IsSoundEnabled", value); }
	}

	public static bool IsFGAvailable
	{
		get { return GetBool("IsFGAvailable"); }
		set { SetBool("IsFGAvailable", value); }
	}

	public static bool IsTutOver
	{
		get { return GetBool("IsTutOver"); }
		set { SetBool("IsTutOver", value); }
	}

	public static bool IsRandomCharacterSelected
	{
		get { return GetBool("IsRandomCharacterSelected"); }
		set { SetBool("IsRandomCharacterSelected", value); }
	}

	public static bool IsRandomSkateBoardSelected
	{
		get { return GetBool("IsRandomSkateBoardSelected"); }
		set { SetBool("IsRandomSkateBoardSelected", value); }
	}

	public static bool isRestoredPurcases
	{
		get { return GetBool("isRestoredPurcases"); }
		set { SetBool("isRestoredPurcases", value); }
	}

	public static string CurrentCharName
	{
		// A name that has never been set reads as an empty string, which matches no model in
		// Player.Start.
		get { return PlayerPrefs.GetString("CurrentCharName"); }
		set { PlayerPrefs.SetString("CurrentCharName", value); }
	}

	public static string CurrentSkateName
	{
		get { return PlayerPrefs.GetString("CurrentSkateName"); }
		set { PlayerPrefs.SetString("CurrentSkateName", value); }
	}

	public static string CurrentLanguage
	{
		get { return PlayerPrefs.GetString("CurrentLanguage"); }
		set { PlayerPrefs.SetString("CurrentLanguage", value); }
	}

	public static bool IsEverplaySupported
	{
		// Computed on every read; nothing is saved.
		get { return Everyplay.IsSupported(); }
	}

	public static void SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
	}

	public static bool GetBool(string name)
	{
		// Only exactly 1 counts as true, so a missing key reads as false. On a fresh store
		// IsSoundEnabled is false, which makes SoundManager set the listener volume to 0.
		return PlayerPrefs.GetInt(name) == 1;
	}
}
