/*
 * Fills static character, skateboard and mesh lists from inspector-assigned arrays at startup,
 * then loads the Gameplay scene in the background. Start first replaces every static list with a
 * new empty one and seeds saved defaults when GameConstant.GameplayCount is zero. It then
 * increments that count and sorts each prefab into unlocked or locked lists by reading a saved
 * flag keyed by the object's name. The lists hold data only after Start has run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Holoville.HOTween;
using UnityEngine.Cloud.Analytics;
using SmartLocalization;


public class Splash : MonoBehaviour
{
	/// <summary>
	/// Reset to zero on every Start, whereas GameConstant.GameplayCount is incremented there
	/// instead.
	/// </summary>
	public static int TotalPlayCount;
	
	public GameObject[] NormalCharacters;
	public GameObject[] SpecialCharacters;
	public GameObject[] Skateboards;
	
	public Mesh[] CharacterModels;
	
	public Transform Character;
	
	/// <summary>
	/// Unlocked normal and special characters share one list, while locked ones are kept apart by
	/// kind. AllCharacters holds normal characters first, then special ones, each group in
	/// inspector order.
	/// </summary>
	public static List<GameObject> UnlockedCharacters;
	public static List<GameObject> LockedCharacters;
	public static List<GameObject> LockedSpecialCharacters;
	public static List<GameObject> AllCharacters;
	
	/// <summary>
	/// Boards have no locked list, so a locked board appears only in AllSkateboards.
	/// </summary>
	public static List<GameObject> UnlockedSkateboards;
	public static List<GameObject> AllSkateboards;
	
	public static List<Mesh> CharactersModel;
	
	Vector2 velocity;
	
	public static bool IsSplashDone;





    
	private void Start()
	{
		IsSplashDone = true ;
		
		HOTween.Init();
		
		// New lists are created on each Start, so running it again discards earlier contents
		// rather than adding duplicates.
		UnlockedCharacters = new List<GameObject>();
		LockedCharacters = new List<GameObject>();
		LockedSpecialCharacters = new List<GameObject>();
		
		UnlockedSkateboards = new List<GameObject>();
		AllSkateboards = new List<GameObject>();
		
		AllCharacters = new List<GameObject>();
		
		CharactersModel = new List<Mesh>();
		
		// First time the app is played
		if (GameConstant.GameplayCount == 0)
		{
			// These writes come before the sorting loops and use the same name keys, so these
			// defaults already land in the unlocked lists on the very first run.
			GameConstant.IsSoundEnabled = true;
			GameConstant.IsFGAvailable = true;
			GameConstant.NextFGTime = 0;
			GameConstant.NextFGTotalTime = 0;
            GameConstant.NoOfFGGIiven = 0;
			GameConstant.SetBool("Mac",true);
			GameConstant.SetBool("Hooper",true);
            GameConstant.SetBool("Random",true);
            GameConstant.SetBool("Aqua Breeze",true);
			GameConstant.SetBool("Monster Bolt",true);

            GameConstant.CurrentCharName = "Mac";
            GameConstant.CurrentSkateName = "Aqua Breeze";
            GameConstant.IsRandomCharacterSelected = false;
            GameConstant.IsRandomSkateBoardSelected = true;


            GameConstant.CurrentLanguage = "en";
		}
		
		TotalPlayCount = 0;
		// Incremented after the check above, so the defaults are written only when the count was
		// zero on entry.
		GameConstant.GameplayCount++;
        
        foreach(GameObject normalChar in NormalCharacters)
        {
            
            // The key is the GameObject's name, so renaming a prefab changes which saved flag it
            // reads. For example, a prefab named Hooper is unlocked on first run because of the
            // defaults above.
            if(GameConstant.GetBool(normalChar.name))
            {
                UnlockedCharacters.Add(normalChar);
            }
            else
            {
                LockedCharacters.Add(normalChar);
            }
            AllCharacters.Add(normalChar);
        }
        
        foreach(GameObject specialChar in SpecialCharacters)
        {
            
            if(GameConstant.GetBool(specialChar.name))
            {
                UnlockedCharacters.Add(specialChar);
            }
            else
            {
                LockedSpecialCharacters.Add(specialChar);
            }
            AllCharacters.Add(specialChar);
        }
        
        foreach(GameObject skateBoard in Skateboards)
        {
            
            if(GameConstant.GetBool(skateBoard.name))
            {
                UnlockedSkateboards.Add(skateBoard);
            }
            
            AllSkateboards.Add(skateBoard);
        }
        
        
        foreach(Mesh character in CharacterModels)
        {
            
            CharactersModel.Add(character);
        }
        // Go to Gameplay scene
        StartCoroutine("GoToGameplay");

	}
	
	
	
	/// <summary>
	/// Started by name from Start, so renaming this method breaks that call without a compile
	/// error. Yielding the AsyncOperation resumes the coroutine only after loading completes.
	/// </summary>
	private IEnumerator GoToGameplay()
	{
		
		// Asynchronously load the Gameplay scene. This means that the current scene will continue animating while the
		// new one is loaded.
		AsyncOperation async = Application.LoadLevelAsync("Gameplay");
		yield return async;
	}
}
