/*
 * Runs the in-game heads-up display for a skating run. Start resets the per-run state, and a 0.4 s
 * repeating timer counts the score. A 0.2 s timer fills a stunt meter, and FixedUpdate steers the
 * character from touch raycasts. Most methods are reached by name through SendMessage, Invoke,
 * InvokeRepeating, string-started coroutines or HOTween OnComplete targets, so renaming one
 * silently cuts its caller. State shared with the rest of the game sits in statics on Player,
 * Gameplay and GameConstant; IsGameStarted, IsGameOver and IsRewinding decide whether score, meter
 * and steering advance. The tutorial runs as chained steps from PlayGame through
 * ShowLeftButtonTut, ShowRightButtonTut and ShowCoinBase, then from CoinCollectedTut through
 * ShowStuntButton and TutStuntPerformed to TUtorialEnded. Restoring purchases runs
 * RestorePurchases, then OnBillingConnected, then OnRetriveProductsFinised, and each handler
 * unsubscribes itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.adjust.sdk;
using Holoville.HOTween;
using Holoville.HOTween.Plugins.Core;
using SmartLocalization;
using UnityEngine;
using UnityEngine.Cloud.Analytics;

/// <summary>
/// Must sit on a scene object with every inspector reference at the bottom of the class assigned.
/// The ToShowAfterStart and ToHideAfterStart arrays are addressed by fixed positions, so their
/// order in the inspector is part of the code's contract.
/// </summary>
public class HUD2 : MonoBehaviour
{
	/// <summary>
	/// Runs once per scene load. RestartLevel reloads the Gameplay scene, so this also resets state
	/// for every new run.
	/// </summary>
	private void Start()
	{
		Input.simulateMouseWithTouches = true;
		// Score is static and would otherwise carry the previous run's value across the scene
		// reload.
		HUD2.Score = 0;
		this.TimePlayed = 0f;
		this.IsHSPassed = false;
		// The chained assignment gives the main and the Black text mesh the same string. tk2d text
		// meshes only rebuild their geometry on Commit, which is why both Commit calls follow.
		this.HighScore.text = (this.BlackHighScore.text = GameConstant.HighScore.ToString());
		this.HighScore.Commit();
		this.BlackHighScore.Commit();
		this.UpdateCoins();
		// Cleared so that ShowEverplaySharing does not act on a recording left over from an
		// earlier run.
		HUD2.IsEveryplayVideoRecorded = false;
		this.FadeScreen.gameObject.SetActive(true);
		// Started by name, so only StopCoroutine with the same string could cancel it.
		base.StartCoroutine("FadeoutScreen");
		// Before the tutorial is finished, the title objects are hidden at once. FadeoutScreen
		// still re-enables entry 2 about 1.5 s later.
		if (!GameConstant.IsTutOver)
		{
			for (int i = 0; i < this.ToHideAfterStart.Length; i++)
			{
				this.ToHideAfterStart[i].SetActive(false);
			}
		}
		// Loops(-1, Yoyo) repeats forever. The button's alpha swings between its current value and
		// 0, taking 0.75 s each way.
		HOTween.To(this.StoreHighlightBtn, 0.75f, new TweenParms().Prop("color", new PlugColor(new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, 0))).Ease(EaseType.Linear).Loops(-1, LoopType.Yoyo));
		// Pulses the coin icon to 1.5 times scale and back, one second per leg, without end.
		HOTween.To(this.CoinIconPlus, 1f, new TweenParms().Prop("localScale", new Vector3(1.5f, 1.5f, 1.5f), false).Ease(EaseType.EaseInOutCirc).Loops(-1, LoopType.Yoyo));
		// Everyplay's event is static, so OnDestroy removes this handler to keep a destroyed HUD
		// from being called after a scene change.
		Everyplay.UploadDidComplete += this.HandleUploadDidComplete;
	}

	private void OnDestroy()
	{
		Everyplay.UploadDidComplete -= this.HandleUploadDidComplete;
	}

	/// <summary>
	/// Pauses automatically when the app loses focus during a live run. It sets the same state as
	/// the pause branch of PauseLevelToggle, so the player's next toggle resumes play. Regaining
	/// focus does not resume anything.
	/// </summary>
	private void OnApplicationFocus(bool hasFocus)
	{
		if (!hasFocus && Gameplay.IsGameStarted && !Player.IsGameOver)
		{
			this.IsGamePaused = true;
			if (Everyplay.IsRecording())
			{
				Everyplay.PauseRecording();
			}
			this.PausePopup.SetActive(true);
			// With timeScale at 0, FixedUpdate stops and scaled waits such as Invoke,
			// InvokeRepeating and WaitForSeconds stop advancing, so score and stunt meter freeze
			// too.
			Time.timeScale = 0f;
			this.Character.SendMessage("PauseSkateSound", true);
		}
	}

	/// <summary>
	/// Shows the bottom popup with the started message. Local y 0 is the shown position and y -6
	/// the hidden one throughout this class.
	/// </summary>
	private void RestoringPurchases()
	{
		this.BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseStarted");
		this.BottomText.Commit();
		HOTween.To(this.BottomPopup.transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 0f, -7f), false).Ease(EaseType.EaseOutCirc));
	}

	/// <summary>
	/// Only the success case does anything visible: it shows the success text, then slides the
	/// popup back to y -6 after a 1 s delay.
	/// </summary>
	private void RestoringOver(bool success)
	{
		if (success)
		{
			this.BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
			this.BottomText.Commit();
			HOTween.To(this.BottomPopup.transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -6f, -7f), false).Ease(EaseType.EaseInCirc).Delay(1f));
			foreach (GameObject gameObject in this.SimpleCharacters)
			{
				if (gameObject.name == "Mac")
				{
					return;
				}
			}
			foreach (GameObject gameObject2 in this.SpecialCharacters)
			{
				if (gameObject2.name == "Mac")
				{
					return;
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the Splash character lists from the saved unlock flags, using each character
	/// GameObject's name as the GetBool key. Those keys must match the ones written in
	/// OnRetriveProductsFinised.
	/// </summary>
	private void AfterRestore()
	{
		// Only the two locked lists are cleared first; UnlockedCharacters and AllCharacters are
		// appended to as they stand.
		Splash.LockedCharacters.Clear();
		Splash.LockedSpecialCharacters.Clear();
		foreach (GameObject gameObject in this.SimpleCharacters)
		{
			if (GameConstant.GetBool(gameObject.name))
			{
				Splash.UnlockedCharacters.Add(gameObject);
			}
			else
			{
				Splash.LockedCharacters.Add(gameObject);
			}
			// Only simple characters are added to AllCharacters; the special ones go to the
			// unlocked or locked-special list only.
			Splash.AllCharacters.Add(gameObject);
		}
		foreach (GameObject gameObject2 in this.SpecialCharacters)
		{
			if (GameConstant.GetBool(gameObject2.name))
			{
				Splash.UnlockedCharacters.Add(gameObject2);
			}
			else
			{
				Splash.LockedSpecialCharacters.Add(gameObject2);
			}
		}
		// Reports the Success stage of the restore flow to both analytics services;
		// RestorePurchases reports Initiated and the billing handlers report Failed.
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Restore Purcase", "Status", "Success", 0L);
		UnityAnalytics.CustomEvent("Restore Purchase", new Dictionary<string, object>
		{
			{
				"Status",
				"Success"
			}
		});
	}

	/// <summary>
	/// Timeline: wait 0.5 s, then start a 2 s linear fade of the overlay alpha to 0. At 1.5 s the
	/// overlay is switched off while the fade is only halfway, since the linear tween is then at 1
	/// of its 2 seconds. Title entry 2 is shown at the same moment.
	/// </summary>
	private IEnumerator FadeoutScreen()
	{
		yield return new WaitForSeconds(0.5f);
		HOTween.To(this.FadeScreen, 2f, new TweenParms().Prop("color", new PlugColor(new Color32(0, 0, 0, 0))).Ease(EaseType.Linear));
		yield return new WaitForSeconds(1f);
		this.ToHideAfterStart[2].SetActive(true);
		this.FadeScreen.gameObject.SetActive(false);
	}

	/// <summary>
	/// TurnLeft and TurnRight queue this every physics step while a turn is held. The Playing check
	/// stops repeats from restarting the animation, and the renderer is re-enabled because
	/// FixedUpdate hides it on release.
	/// </summary>
	private void ShowSkateSmoke()
	{
		if (!this.PlayerSmoke.Playing)
		{
			this.PlayerSmoke.renderer.enabled = true;
			this.PlayerSmoke.Play();
		}
	}

	private void ShowCharacterAnimation()
	{
		// SendMessage with default options expects a receiver on the character's GameObject and
		// logs an error if none exists.
		this.Character.SendMessage("PlayCharacterAnimation");
	}

	/// <summary>
	/// Starts a purchase restore: subscribes to billing setup before init so the setup result
	/// reaches OnBillingConnected, reports Initiated, shows the started popup and then initialises
	/// billing.
	/// </summary>
	private void RestorePurchases()
	{
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += this.OnBillingConnected;
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Restore Purcase", "Status", "Initiated", 0L);
		UnityAnalytics.CustomEvent("Restore Purchase", new Dictionary<string, object>
		{
			{
				"Status",
				"Initiated"
			}
		});
		this.BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseStarted");
		this.BottomText.Commit();
		HOTween.To(this.BottomPopup.transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 0f, -7f), false).Ease(EaseType.EaseOutCirc));
		inAppPurchases.init();
	}

	/// <summary>
	/// Unsubscribes first so a later setup event cannot run this again. On success it asks for
	/// product details and listens for the result; on failure it shows the failed text, hides the
	/// popup after 1 s and reports Failed.
	/// </summary>
	private void OnBillingConnected(BillingResult result)
	{
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= this.OnBillingConnected;
		if (result.isSuccess)
		{
			SA_Singleton<AndroidInAppPurchaseManager>.instance.retrieveProducDetails();
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += this.OnRetriveProductsFinised;
		}
		else
		{
			this.BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseFailed");
			this.BottomText.Commit();
			HOTween.To(this.BottomPopup.transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -6f, -7f), false).Ease(EaseType.EaseInCirc).Delay(1f));
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Restore Purcase", "Status", "Failed", 0L);
			UnityAnalytics.CustomEvent("Restore Purchase", new Dictionary<string, object>
			{
				{
					"Status",
					"Failed"
				}
			});
		}
		// Both outcomes end with a native Android message and a log line showing the response code
		// and message text.
		AndroidMessage.Create("Connection Responce", result.response.ToString() + " " + result.message);
		Debug.Log("Connection Responce: " + result.response.ToString() + " " + result.message);
	}

	/// <summary>
	/// Handles the product-detail result once, then unsubscribes. On success it compares the single
	/// result.purchase.SKU with each known product id and sets the matching save flag. Example: an
	/// SKU ending in .pigi sets the key "Pigi" to true.
	/// </summary>
	private void OnRetriveProductsFinised(BillingResult result)
	{
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= this.OnRetriveProductsFinised;
		if (result.isSuccess)
		{
			// The checks are independent ifs rather than else-if, so every comparison runs.
			// Because each product id is distinct, at most one can match per call.
			if (result.purchase.SKU == "com.peltavia.skatelander.a51")
			{
				GameConstant.SetBool("A_5_1", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.alcashspree1")
			{
				GameConstant.SetBool("Al Cash Spree", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.auntjune")
			{
				GameConstant.SetBool("Aunt June", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.lazycat1")
			{
				GameConstant.SetBool("Lazy Cat", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.ironbot")
			{
				GameConstant.SetBool("Iron Bot", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.pigi")
			{
				GameConstant.SetBool("Pigi", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.crackhead")
			{
				GameConstant.SetBool("Crackhead", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.tribal")
			{
				GameConstant.SetBool("Tribal", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.ollieonidas")
			{
				GameConstant.SetBool("Ollieonidas", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.jonnynova")
			{
				GameConstant.SetBool("Jonny Nova", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.skateman")
			{
				GameConstant.SetBool("Skateman", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.ballorina")
			{
				GameConstant.SetBool("Ballorina", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.blackninja")
			{
				GameConstant.SetBool("Black Ninja", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.celebpuppy")
			{
				GameConstant.SetBool("Celeb Puppy", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.cheffry")
			{
				GameConstant.SetBool("Chef Fry", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.cowboy")
			{
				GameConstant.SetBool("Cow Boy", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.criskicker")
			{
				GameConstant.SetBool("Cris Kicker", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.crochunter")
			{
				GameConstant.SetBool("Croc Hunter", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.dragonmaster")
			{
				GameConstant.SetBool("Dragon Master", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.eggplant")
			{
				GameConstant.SetBool("Eggplant", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.sillykitty")
			{
				GameConstant.SetBool("Silly Kitty", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.homerunner")
			{
				GameConstant.SetBool("Home Runner", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.hooper")
			{
				GameConstant.SetBool("Hooper", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.jugglehead")
			{
				GameConstant.SetBool("Juggle Head", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.kangfliparoo")
			{
				GameConstant.SetBool("Kang Fliparoo", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.kingpino")
			{
				GameConstant.SetBool("Kingpino", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.ladder11")
			{
				GameConstant.SetBool("Ladder11", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.lilly")
			{
				GameConstant.SetBool("Lilly", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.longshirepig")
			{
				GameConstant.SetBool("Longshire Pig", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.lovebunny")
			{
				GameConstant.SetBool("Love Bunny", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.myphone")
			{
				GameConstant.SetBool("My Phone", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.pitbull")
			{
				GameConstant.SetBool("Pitbull", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.poop")
			{
				GameConstant.SetBool("Poop", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.psyclestrong")
			{
				GameConstant.SetBool("Psyclestrong", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.scarycat")
			{
				GameConstant.SetBool("Scary Cat", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.revengebambo")
			{
				GameConstant.SetBool("Revenge Bambo", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.rollingdead")
			{
				GameConstant.SetBool("Rolling Dead", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.royalgun")
			{
				GameConstant.SetBool("Royal Gun", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.scareface")
			{
				GameConstant.SetBool("Scareface", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.screamer")
			{
				GameConstant.SetBool("Screamer", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.shuvitbaba")
			{
				GameConstant.SetBool("Shuvit Baba", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.skatan")
			{
				GameConstant.SetBool("Skatan", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.skatelton")
			{
				GameConstant.SetBool("Skatelton", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.wildbunny")
			{
				GameConstant.SetBool("Wild Bunny", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.skatyfeet")
			{
				GameConstant.SetBool("Skaty Feet", true);
			}
			// The save key is not always the SKU suffix in other words; this one writes "Slicer
			// Ninja". Copy each key exactly from the character object's name, never derive it from
			// the SKU.
			if (result.purchase.SKU == "com.peltavia.skatelander.sliverninja")
			{
				GameConstant.SetBool("Slicer Ninja", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.sumofeet")
			{
				GameConstant.SetBool("Sumo Feet", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.underdog")
			{
				GameConstant.SetBool("Underdog", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.isabell")
			{
				GameConstant.SetBool("Isabell", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.crashpad")
			{
				GameConstant.SetBool("Crashpad", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.astronut")
			{
				GameConstant.SetBool("Astro Nut", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.fighterboar")
			{
				GameConstant.SetBool("Fighter Boar", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.giftbunny")
			{
				GameConstant.SetBool("Gift Bunny", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.icechamp")
			{
				GameConstant.SetBool("Ice Champ", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.bitstern")
			{
				GameConstant.SetBool("BitStern", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.badweather")
			{
				GameConstant.SetBool("BadWeather", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.lonnie")
			{
				GameConstant.SetBool("Lonnie", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.mummy")
			{
				GameConstant.SetBool("Mummy", true);
			}
			if (result.purchase.SKU == "com.peltavia.skatelander.vault")
			{
				GameConstant.SetBool("Vault", true);
			}
			// Reports success even when the SKU matched none of the ids above.
			this.RestoringOver(true);
			return;
		}
		// Failure path, identical to the setup failure in OnBillingConnected: failed text, popup
		// hidden after 1 s, Failed event.
		this.BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseFailed");
		this.BottomText.Commit();
		HOTween.To(this.BottomPopup.transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -6f, -7f), false).Ease(EaseType.EaseInCirc).Delay(1f));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Restore Purcase", "Status", "Failed", 0L);
		UnityAnalytics.CustomEvent("Restore Purchase", new Dictionary<string, object>
		{
			{
				"Status",
				"Failed"
			}
		});
	}

	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so the next animation comes 15 to
	/// 24 whole seconds from now.
	/// </summary>
	private void ScheduleNextAnim()
	{
		base.Invoke("ShowCharacterAnimation", UnityEngine.Random.Range(15, 25));
	}

	/// <summary>
	/// Called every 0.4 s by InvokeRepeating, so the score counts ticks rather than seconds. For
	/// example, 100 points take 40 s. Rewinding subtracts a point per tick; after game over without
	/// rewinding the value holds.
	/// </summary>
	private void CalculateTime()
	{
		if (!Player.IsRewinding && !Player.IsGameOver)
		{
			HUD2.Score++;
		}
		else if (Player.IsRewinding)
		{
			HUD2.Score--;
		}
		this.ScoreText.text = (this.BlackScoreText.text = HUD2.Score.ToString());
		// Celebrates every multiple of 50 except 0. Score 50 arrives after 20 s of play. A rewind
		// that steps back onto a multiple, such as 51 to 50, triggers the celebration again.
		if (HUD2.Score % 50 == 0 && HUD2.Score != 0)
		{
			HOTween.To(this.ScoreText.transform, 0.5f, new TweenParms().Prop("localScale", new Vector3(1.3f, 1.3f, 1.3f), false).Ease(EaseType.EaseOutElastic).Loops(2, LoopType.Yoyo));
			this.Stars.Play();
			this.MilestoneText.text = HUD2.Score.ToString();
			this.MilestoneText.Commit();
			// Both popup tweens are created now. The first drops the popup to y -0.3 in 0.2 s; the
			// second waits 2 s, then lifts it to y 4 in 0.5 s.
			HOTween.To(this.MilestonePopup, 0.2f, new TweenParms().Prop("localPosition", new Vector3(0f, -0.3f, 0f), false).Ease(EaseType.EaseOutCirc));
			HOTween.To(this.MilestonePopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 4f, 0f), false).Ease(EaseType.EaseInCirc).Delay(2f));
			this.SoundMngr.SendMessage("PlayCrossedMilestoneSound");
		}
		this.ScoreText.Commit();
		// IsHSPassed limits the star burst to once per run. A stored high score of 0 means there
		// is no record to beat, so nothing plays.
		if (!this.IsHSPassed && HUD2.Score > GameConstant.HighScore && GameConstant.HighScore != 0)
		{
			this.Stars.Play();
			this.IsHSPassed = true;
		}
		// Exact equality: with a high score of 120, the flag appears when the score reaches 110.
		// Because the score moves by one per tick, that value cannot be skipped. Nothing here
		// hides the flag again.
		if (GameConstant.HighScore - HUD2.Score == 10)
		{
			this.HighScoreFlag.SetActive(true);
		}
	}

	/// <summary>
	/// Opens the Play Store publisher search through the operating system.
	/// </summary>
	private void OpenMoreGames()
	{
		Application.OpenURL("market://search?q=pub:Example+Publisher");
	}

	private void HidePauseButton()
	{
		// Hides control entry 2; StuntIsOver shows the same entry again.
		this.ToShowAfterStart[2].SetActive(false);
	}

	/// <summary>
	/// Starts a run. It counts the play, reverses any HOTween tweens registered under the two title
	/// ids, starts the skate sound, hides the title objects and schedules the controls.
	/// </summary>
	private void PlayGame()
	{
		GameConstant.GameplayCount++;
		HOTween.PlayBackwards("Title1_tween");
		HOTween.PlayBackwards("Title2_tween");
		this.Character.SendMessage("PlaySkateSound");
		for (int i = 0; i < this.ToHideAfterStart.Length; i++)
		{
			this.ToHideAfterStart[i].SetActive(false);
		}
		base.StartCoroutine("ShowControls");
		// After the tutorial the first character animation comes 4 to 7 s in and the stunt meter
		// starts at once. During the tutorial both wait for TUtorialEnded and the left-turn lesson
		// starts after 2 s.
		if (GameConstant.IsTutOver)
		{
			base.Invoke("ShowCharacterAnimation", UnityEngine.Random.Range(4, 8));
			base.InvokeRepeating("FillStuntBar", 0f, 0.2f);
		}
		else
		{
			base.Invoke("ShowLeftButtonTut", 2f);
		}
		// Set last; FixedUpdate reads this flag before it accepts steering input.
		Gameplay.IsGameStarted = true;
	}

	/// <summary>
	/// Starts the timers that PlayGame and ShowControls skip while the tutorial runs: the character
	/// animation, the stunt meter and the score. It also reveals control entry 3, which
	/// ShowControls hid.
	/// </summary>
	private void TUtorialEnded()
	{
		base.Invoke("ShowCharacterAnimation", UnityEngine.Random.Range(4, 8));
		base.InvokeRepeating("FillStuntBar", 0f, 0.2f);
		base.InvokeRepeating("CalculateTime", 0f, 0.4f);
		this.FadeScreen.gameObject.SetActive(false);
		this.ToShowAfterStart[3].SetActive(true);
	}

	/// <summary>
	/// Lesson one moves the highlight to the left half (x -3) with its hint text. Ten 0.4 s yoyo
	/// legs give five fade-outs and five fade-ins, about 4 s, and end at the starting alpha.
	/// Completion then calls ShowRightButtonTut by name on this object.
	/// </summary>
	private void ShowLeftButtonTut()
	{
		this.TutFadeScreen.SetActive(true);
		this.TutFade.transform.localPosition = new Vector3(-3f, 0f, -0.1f);
		this.TutText.transform.localPosition = new Vector3(-0.9f, -0.7f, -2f);
		this.TutText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_TapToTurnLeft");
		this.TutText.Commit();
		HOTween.To(this.TutFade, 0.4f, new TweenParms().Prop("color", new PlugColor(new Color32(0, 0, 0, 0))).Ease(EaseType.Linear).Loops(10, LoopType.Yoyo).OnComplete(base.gameObject, "ShowRightButtonTut"));
	}

	/// <summary>
	/// Mirror of the left lesson at x 3, also about 4 s, handing over to ShowCoinBase.
	/// </summary>
	private void ShowRightButtonTut()
	{
		this.TutText.transform.localPosition = new Vector3(0.9f, -0.7f, -2f);
		this.TutText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_TapToTurnRight");
		this.TutText.Commit();
		this.TutFade.transform.localPosition = new Vector3(3f, 0f, -0.1f);
		HOTween.To(this.TutFade, 0.4f, new TweenParms().Prop("color", new PlugColor(new Color32(0, 0, 0, 0))).Ease(EaseType.Linear).Loops(10, LoopType.Yoyo).OnComplete(base.gameObject, "ShowCoinBase"));
	}

	/// <summary>
	/// Ends the turning lessons by hiding highlight and text but leaving TutFadeScreen on, then
	/// shows the coin targets. CoinCollectedTut switches them off again.
	/// </summary>
	private void ShowCoinBase()
	{
		this.TutFade.gameObject.SetActive(false);
		this.TutText.gameObject.SetActive(false);
		foreach (GameObject gameObject in this.CoinsCollectBase)
		{
			gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// After 1 s shows control entries 0 to 3; entry 4 is left for the stunt meter to reveal.
	/// </summary>
	private IEnumerator ShowControls()
	{
		yield return new WaitForSeconds(1f);
		for (int i = 0; i < 4; i++)
		{
			this.ToShowAfterStart[i].SetActive(true);
		}
		// The score only starts counting here once the tutorial is done. During the tutorial,
		// entry 3 is hidden again until TUtorialEnded.
		if (GameConstant.IsTutOver)
		{
			base.InvokeRepeating("CalculateTime", 0f, 0.4f);
		}
		else
		{
			this.ToShowAfterStart[3].SetActive(false);
		}
	}

	/// <summary>
	/// Stops score and meter first, so the final Score is fixed before achievements and high score
	/// are checked. It then enlarges the score, moves the high score label, stops the camera follow
	/// and hides every control. The lose popup follows 1 s later and the checks 0.2 s after that.
	/// </summary>
	private IEnumerator GameIsOver()
	{
		base.CancelInvoke("CalculateTime");
		HOTween.To(this.ScoreText.gameObject.transform, 0.15f, new TweenParms().Prop("localScale", new Vector3(2.2f, 2.2f, 2.2f), false).Ease(EaseType.Linear));
		HOTween.To(this.HighScore.gameObject.transform, 0.15f, new TweenParms().Prop("localPosition", new Vector3(0.22f, -0.42f, 0f), false).Ease(EaseType.Linear));
		this.PlayerSmoke.gameObject.SetActive(false);
		UnityEngine.Camera.main.GetComponent<SmoothCameraFollow2D>().enabled = false;
		base.CancelInvoke("FillStuntBar");
		for (int i = 0; i < this.ToShowAfterStart.Length; i++)
		{
			this.ToShowAfterStart[i].SetActive(false);
		}
		yield return new WaitForSeconds(1f);
		this.LosePopup.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			// Thresholds are cumulative: a score of 320 unlocks the 100, 200 and 300 achievements
			// in one pass.
			if (HUD2.Score >= 100)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_100");
			}
			if (HUD2.Score >= 200)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_200");
			}
			if (HUD2.Score >= 300)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_300");
			}
			if (HUD2.Score >= 400)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_400");
			}
			if (HUD2.Score >= 500)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_500");
			}
		}
		// Strictly greater, so equalling the record neither saves nor submits. The leaderboard is
		// sent only while Google Play is connected.
		if (HUD2.Score > GameConstant.HighScore)
		{
			GameConstant.HighScore = HUD2.Score;
			this.HighScore.text = (this.BlackHighScore.text = HUD2.Score.ToString());
			this.HighScore.Commit();
			this.BlackHighScore.Commit();
			if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
			{
				SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("LEADERBOARD_ID_HIGH_SCORE", HUD2.Score);
			}
		}
	}

	/// <summary>
	/// The recorded flag is set only if a recording was actually running; ShowEverplaySharing reads
	/// it.
	/// </summary>
	private void StopRecording()
	{
		if (Everyplay.IsRecording())
		{
			Everyplay.StopRecording();
			HUD2.IsEveryplayVideoRecorded = true;
		}
	}

	/// <summary>
	/// One button handles both directions, switched by IsGamePaused. Pausing sets timeScale to 0,
	/// which also freezes every scaled Invoke and coroutine in this class; resuming restores 1. The
	/// Everyplay recording and the skate sound follow the same state.
	/// </summary>
	private void PauseLevelToggle()
	{
		if (!this.IsGamePaused)
		{
			this.IsGamePaused = true;
			if (Everyplay.IsRecording())
			{
				Everyplay.PauseRecording();
			}
			this.PausePopup.SetActive(true);
			Time.timeScale = 0f;
			this.Character.SendMessage("PauseSkateSound", true);
		}
		else
		{
			this.IsGamePaused = false;
			if (Everyplay.IsRecording())
			{
				Everyplay.ResumeRecording();
			}
			this.PausePopup.SetActive(false);
			Time.timeScale = 1f;
			this.Character.SendMessage("PauseSkateSound", false);
		}
	}

	/// <summary>
	/// Hides the title objects and turns on the store camera, which shows the store; CloseStore
	/// reverses this.
	/// </summary>
	private void OpenStore()
	{
		for (int i = 0; i < this.ToHideAfterStart.Length; i++)
		{
			this.ToHideAfterStart[i].SetActive(false);
		}
		this.StoreCamera.SetActive(true);
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Viewed", "Screen", "Store", 0L);
		UnityAnalytics.CustomEvent("Viewed", new Dictionary<string, object>
		{
			{
				"Screen",
				"Store"
			}
		});
	}

	/// <summary>
	/// Same screen change as OpenStore but sends no analytics event.
	/// </summary>
	private void OpenDealsCoins()
	{
		for (int i = 0; i < this.ToHideAfterStart.Length; i++)
		{
			this.ToHideAfterStart[i].SetActive(false);
		}
		this.StoreCamera.SetActive(true);
	}

	/// <summary>
	/// Re-shows every title object, then hides entry 5 again when Everyplay is unsupported. The
	/// order matters because the loop would otherwise re-enable it. The coin count is redrawn
	/// because store purchases may have changed it.
	/// </summary>
	private void CloseStore()
	{
		for (int i = 0; i < this.ToHideAfterStart.Length; i++)
		{
			this.ToHideAfterStart[i].SetActive(true);
		}
		if (!GameConstant.IsEverplaySupported)
		{
			this.ToHideAfterStart[5].SetActive(false);
		}
		this.UpdateCoins();
	}

	/// <summary>
	/// Swaps the get-character screen back for the restart button on the lose screen.
	/// </summary>
	private void BackToLose()
	{
		this.GetCharacterScreen.SetActive(false);
		this.GameLoseRestartBtn.SetActive(true);
	}

	/// <summary>
	/// Same as OpenStore, except it first sets StoreSelect.ShouldOpenChars and logs a Character
	/// Select view.
	/// </summary>
	private void OpenCharacterSelectScreen()
	{
		for (int i = 0; i < this.ToHideAfterStart.Length; i++)
		{
			this.ToHideAfterStart[i].SetActive(false);
		}
		StoreSelect.ShouldOpenChars = true;
		this.StoreCamera.SetActive(true);
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Viewed", "Screen", "Character Select", 0L);
		UnityAnalytics.CustomEvent("Viewed", new Dictionary<string, object>
		{
			{
				"Screen",
				"Character Select"
			}
		});
	}

	/// <summary>
	/// Closes character select back to the lose screen: restart button, lose popup and title
	/// objects return, with the same entry 5 rule as CloseStore.
	/// </summary>
	private void CloseCSDialog()
	{
		this.CharacterSelectCamera.SetActive(false);
		this.GameLoseRestartBtn.SetActive(true);
		this.LosePopup.SetActive(true);
		for (int i = 0; i < this.ToHideAfterStart.Length; i++)
		{
			this.ToHideAfterStart[i].SetActive(true);
		}
		if (!GameConstant.IsEverplaySupported)
		{
			this.ToHideAfterStart[5].SetActive(false);
		}
	}

	/// <summary>
	/// Like CloseCSDialog but leaves the lose popup and restart button unchanged.
	/// </summary>
	private void CloseCSScreen()
	{
		this.CharacterSelectCamera.SetActive(false);
		for (int i = 0; i < this.ToHideAfterStart.Length; i++)
		{
			this.ToHideAfterStart[i].SetActive(true);
		}
		if (!GameConstant.IsEverplaySupported)
		{
			this.ToHideAfterStart[5].SetActive(false);
		}
	}

	/// <summary>
	/// Custom format "000" pads to at least three digits and never truncates: 7 becomes "007" and
	/// 1234 becomes "1234".
	/// </summary>
	private void UpdateCoins()
	{
		if (GameConstant.TotalCoins <= 99)
		{
			this.TotalCoinsNumber.text = (this.BlackTotalCoinsNumber.text = GameConstant.TotalCoins.ToString("000"));
		}
		else if (GameConstant.TotalCoins > 99)
		{
			this.TotalCoinsNumber.text = (this.BlackTotalCoinsNumber.text = GameConstant.TotalCoins.ToString("000"));
		}
		else if (GameConstant.TotalCoins > 999)
		{
			this.TotalCoinsNumber.text = (this.BlackTotalCoinsNumber.text = GameConstant.TotalCoins.ToString("0000"));
		}
		else if (GameConstant.TotalCoins > 9999)
		{
			this.TotalCoinsNumber.text = (this.BlackTotalCoinsNumber.text = GameConstant.TotalCoins.ToString("0000"));
		}
		// Plays a tween to unit scale and back in two 0.5 s elastic legs on the main coin label.
		HOTween.To(this.TotalCoinsNumber.transform, 0.5f, new TweenParms().Prop("localScale", new Vector3(1f, 1f, 1f), false).Ease(EaseType.EaseOutElastic).Loops(2, LoopType.Yoyo));
		this.BlackTotalCoinsNumber.Commit();
		this.TotalCoinsNumber.Commit();
	}

	/// <summary>
	/// The settings button steps through states in a fixed order. An open Everyplay popup is simply
	/// closed. Otherwise the sound sprite is synced to the saved flag. The settings menu opens if
	/// it is hidden. If the menu is showing, the popup opens when hidden and closes when showing.
	/// Each step returns, so one press moves only one step.
	/// </summary>
	private void OpenCloseSettings()
	{
		if (this.EPPopup.activeSelf)
		{
			this.EPPopup.SetActive(false);
			this.BackToIntroButton.SetActive(false);
			return;
		}
		if (GameConstant.IsSoundEnabled)
		{
			this.SoundBtn.SetSprite("Btn_Sound1");
		}
		else
		{
			this.SoundBtn.SetSprite("Btn_Sound2");
		}
		if (!this.SettingsMenu.activeSelf)
		{
			this.SettingsMenu.SetActive(true);
			this.BackToIntroButton.SetActive(true);
			this.LanguageScreen.SetActive(false);
			this.CreditsScreen.SetActive(false);
			this.LosePopup.SetActive(false);
			return;
		}
		if (!this.SettingsPopup.activeSelf)
		{
			this.SettingsPopup.SetActive(true);
			this.LosePopup.SetActive(false);
			this.BackToIntroButton.SetActive(true);
			this.LanguageScreen.SetActive(false);
			this.CreditsScreen.SetActive(false);
			// Reset to unit scale so the menu is shown at full size whatever scale it was left at.
			this.SettingsMenu.transform.localScale = new Vector3(1f, 1f, 1f);
			return;
		}
		this.SettingsPopup.SetActive(false);
		this.LosePopup.SetActive(true);
		this.BackToIntroButton.SetActive(false);
	}

	/// <summary>
	/// Flips the saved sound flag and its sprite: Btn_Sound1 means on, Btn_Sound2 off. Analytics
	/// gets the new state as "True" or "False" from bool.ToString.
	/// </summary>
	private void ToggleSound()
	{
		if (GameConstant.IsSoundEnabled)
		{
			GameConstant.IsSoundEnabled = false;
			this.SoundBtn.SetSprite("Btn_Sound2");
		}
		else
		{
			GameConstant.IsSoundEnabled = true;
			this.SoundBtn.SetSprite("Btn_Sound1");
		}
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Sound", GameConstant.IsSoundEnabled.ToString(), 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Sound",
				GameConstant.IsSoundEnabled.ToString()
			}
		});
	}

	/// <summary>
	/// Replaces the settings menu with the credits panel. The Escape handling in Update brings the
	/// menu back.
	/// </summary>
	private void OpenCredits()
	{
		this.SettingsMenu.SetActive(false);
		this.LanguageScreen.SetActive(false);
		this.CreditsScreen.SetActive(true);
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Viewed", "Screen", "Credits", 0L);
		UnityAnalytics.CustomEvent("Viewed", new Dictionary<string, object>
		{
			{
				"Screen",
				"Credits"
			}
		});
	}

	/// <summary>
	/// The selection border snaps at once to the cell of the current language code. The 16 cells
	/// form a 4 by 4 grid: columns at x -1.2, -0.4, 0.4 and 1.2, rows at y 0.6, 0.1, -0.4 and -0.9.
	/// An unrecognised code leaves the border where it was.
	/// </summary>
	private void OpenLanguages()
	{
		this.SettingsMenu.SetActive(false);
		this.CreditsScreen.SetActive(false);
		this.LanguageScreen.SetActive(true);
		if (GameConstant.CurrentLanguage == "en-US")
		{
			this.SelectedLangBorder.localPosition = new Vector3(-1.2f, 0.6f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "es-ES")
		{
			this.SelectedLangBorder.localPosition = new Vector3(-1.2f, 0.1f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "id-ID")
		{
			this.SelectedLangBorder.localPosition = new Vector3(-1.2f, -0.4f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "ja-JP")
		{
			this.SelectedLangBorder.localPosition = new Vector3(-1.2f, -0.9f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "nl-NL")
		{
			this.SelectedLangBorder.localPosition = new Vector3(-0.4f, 0.6f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "pt-BR")
		{
			this.SelectedLangBorder.localPosition = new Vector3(-0.4f, 0.1f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "pl-PL")
		{
			this.SelectedLangBorder.localPosition = new Vector3(-0.4f, -0.4f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "ko")
		{
			this.SelectedLangBorder.localPosition = new Vector3(-0.4f, -0.9f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "fr-FR")
		{
			this.SelectedLangBorder.localPosition = new Vector3(0.4f, 0.6f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "it-IT")
		{
			this.SelectedLangBorder.localPosition = new Vector3(0.4f, 0.1f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "tr-TR")
		{
			this.SelectedLangBorder.localPosition = new Vector3(0.4f, -0.4f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "zh-CN")
		{
			this.SelectedLangBorder.localPosition = new Vector3(0.4f, -0.9f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "de-DE")
		{
			this.SelectedLangBorder.localPosition = new Vector3(1.2f, 0.6f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "sv-SE")
		{
			this.SelectedLangBorder.localPosition = new Vector3(1.2f, 0.1f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "ru-RU")
		{
			this.SelectedLangBorder.localPosition = new Vector3(1.2f, -0.4f, -0.17f);
		}
		else if (GameConstant.CurrentLanguage == "zh-TW")
		{
			this.SelectedLangBorder.localPosition = new Vector3(1.2f, -0.9f, -0.17f);
		}
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Viewed", "Screen", "Languages", 0L);
		UnityAnalytics.CustomEvent("Viewed", new Dictionary<string, object>
		{
			{
				"Screen",
				"Languages"
			}
		});
	}

	/// <summary>
	/// Every ChangeTo method follows one pattern: save the code, switch the localization library,
	/// glide the border to that language's grid cell in 0.3 s, and log the choice. Cell positions
	/// must match OpenLanguages, or reopening the screen will show the border somewhere else.
	/// </summary>
	private void ChangeToEnglish()
	{
		GameConstant.CurrentLanguage = "en-US";
		LanguageManager.Instance.ChangeLanguage("en-US");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-1.2f, 0.6f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "English", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"English"
			}
		});
	}

	private void ChangeToSpanish()
	{
		GameConstant.CurrentLanguage = "es-ES";
		LanguageManager.Instance.ChangeLanguage("es-ES");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-1.2f, 0.1f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Spanish", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Spanish"
			}
		});
	}

	private void ChangeToIndo()
	{
		GameConstant.CurrentLanguage = "id-ID";
		LanguageManager.Instance.ChangeLanguage("id-ID");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-1.2f, -0.4f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "indonesian", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Indonesian"
			}
		});
	}

	private void ChangeToJapanese()
	{
		GameConstant.CurrentLanguage = "ja-JP";
		LanguageManager.Instance.ChangeLanguage("ja-JP");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-1.2f, -0.9f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Japanese", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Japanese"
			}
		});
	}

	private void ChangeToDutch()
	{
		GameConstant.CurrentLanguage = "nl-NL";
		LanguageManager.Instance.ChangeLanguage("nl-NL");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-0.4f, 0.6f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Dutch", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Dutch"
			}
		});
	}

	private void ChangeToPortugese()
	{
		GameConstant.CurrentLanguage = "pt-BR";
		LanguageManager.Instance.ChangeLanguage("pt-BR");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-0.4f, 0.1f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Portugese", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Portugese"
			}
		});
	}

	private void ChangeToPolish()
	{
		GameConstant.CurrentLanguage = "pl-PL";
		LanguageManager.Instance.ChangeLanguage("pl-PL");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-0.4f, -0.4f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Polish", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Polish"
			}
		});
	}

	/// <summary>
	/// Saves "ko" with no region, matching the check in OpenLanguages.
	/// </summary>
	private void ChangeToKorean()
	{
		GameConstant.CurrentLanguage = "ko";
		LanguageManager.Instance.ChangeLanguage("ko");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-0.4f, -0.9f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Korean", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Korean"
			}
		});
	}

	private void ChangeToFrench()
	{
		GameConstant.CurrentLanguage = "fr-FR";
		LanguageManager.Instance.ChangeLanguage("fr-FR");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(0.4f, 0.6f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "French", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"French"
			}
		});
	}

	private void ChangeToItalian()
	{
		GameConstant.CurrentLanguage = "it-IT";
		LanguageManager.Instance.ChangeLanguage("it-IT");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(0.4f, 0.1f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Italian", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"italian"
			}
		});
	}

	private void ChangeToTurkish()
	{
		GameConstant.CurrentLanguage = "tr-TR";
		LanguageManager.Instance.ChangeLanguage("tr-TR");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(0.4f, -0.4f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Turkish", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Turkish"
			}
		});
	}

	private void ChangeToSimChinese()
	{
		GameConstant.CurrentLanguage = "zh-CN";
		LanguageManager.Instance.ChangeLanguage("zh-CN");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(0.4f, -0.9f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Simplified Chinese", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Simplified Chinese"
			}
		});
	}

	/// <summary>
	/// German sits in the fourth column, first row, at (1.2, 0.6).
	/// </summary>
	private void ChangeToGerman()
	{
		GameConstant.CurrentLanguage = "de-DE";
		LanguageManager.Instance.ChangeLanguage("de-DE");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(1.2f, 0.6f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "German", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"German"
			}
		});
	}

	private void ChangeToSwedish()
	{
		GameConstant.CurrentLanguage = "sv-SE";
		LanguageManager.Instance.ChangeLanguage("sv-SE");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(1.2f, 0.1f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Swedish", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Swedish"
			}
		});
	}

	private void ChangeToRussian()
	{
		GameConstant.CurrentLanguage = "ru-RU";
		LanguageManager.Instance.ChangeLanguage("ru-RU");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(1.2f, -0.4f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Russian", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Russian"
			}
		});
	}

	private void ChangeToTradChinese()
	{
		GameConstant.CurrentLanguage = "zh-TW";
		LanguageManager.Instance.ChangeLanguage("zh-TW");
		HOTween.To(this.SelectedLangBorder, 0.3f, new TweenParms().Prop("localPosition", new Vector3(1.2f, -0.9f, -0.17f), false).Ease(EaseType.EaseOutSine));
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Toggled", "Language", "Traditional Chinese", 0L);
		UnityAnalytics.CustomEvent("Toggled", new Dictionary<string, object>
		{
			{
				"Language",
				"Traditional Chinese"
			}
		});
	}

	/// <summary>
	/// Runs every 0.2 s. While the game is live, the meter's height grows by 10, or shrinks by 10
	/// when rewinding; the width stays at 37. From 0, the 62nd tick reaches 620, the first value
	/// above 610. The first tick fires at once, so a full meter takes 12.2 s.
	/// </summary>
	private void FillStuntBar()
	{
		if (!Player.IsGameOver)
		{
			if (!Player.IsRewinding)
			{
				this.StuntMeter.dimensions = new Vector2(37f, this.StuntMeter.dimensions.y + 10f);
			}
			else
			{
				this.StuntMeter.dimensions = new Vector2(37f, this.StuntMeter.dimensions.y - 10f);
			}
		}
		// On a full meter: slide the meter aside, reveal and pulse stunt button entry 4, set
		// Player.IsStuntReady and cancel this timer so the reveal happens only once. StuntIsOver
		// starts the timer again.
		if (this.StuntMeter.dimensions.y > 610f)
		{
			HOTween.To(this.StuntMeter.transform.parent.transform, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-0.5f, 0.02f, -1.02f), false).Ease(EaseType.EaseInSine));
			this.ToShowAfterStart[4].SetActive(true);
			this.SoundMngr.SendMessage("PlayStuntPopupSound");
			HOTween.To(this.ToShowAfterStart[4].transform, 0.3f, new TweenParms().Prop("localPosition", new Vector3(0.3f, -0.22f, -2f), false).Ease(EaseType.Linear));
			HOTween.To(this.ToShowAfterStart[4].transform, 0.2f, new TweenParms().Prop("localScale", new Vector3(1.1f, 1.1f, 1.1f), true).Ease(EaseType.EaseOutSine).Loops(2, LoopType.Yoyo));
			Player.IsStuntReady = true;
			base.CancelInvoke("FillStuntBar");
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Stunt Meter Full", string.Empty, string.Empty, 0L);
			UnityAnalytics.CustomEvent("Stunt Meter Full", new Dictionary<string, object>
			{
				{
					string.Empty,
					string.Empty
				}
			});
		}
	}

	/// <summary>
	/// Ends a stunt. It restores normal time scale, counts the stunt, adds 3 coins to the saved
	/// total and to the run total, empties the meter and slides it back after 0.3 s. It then hides
	/// the stunt button and restarts the meter timer.
	/// </summary>
	private void StuntIsOver()
	{
		Time.timeScale = 1f;
		Player.IsPerformingStunt = false;
		Player.TotalStuntsPerformed++;
		this.ToShowAfterStart[2].SetActive(true);
		GameConstant.TotalCoins += 3;
		Player.TotalCoinsCollected += 3;
		this.UpdateCoins();
		this.SoundMngr.SendMessage("PlayAfterStuntSound");
		Player.IsStuntReady = false;
		this.Character.SendMessage("GiveStuntCoin");
		this.StuntMeter.dimensions = new Vector2(37f, 0f);
		HOTween.To(this.StuntMeter.transform.parent.transform, 0.3f, new TweenParms().Prop("localPosition", new Vector3(0.09f, 0.02f, -1.02f), false).Ease(EaseType.EaseInSine).Delay(0.3f));
		HOTween.To(this.ToShowAfterStart[4].transform, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-0.7f, -0.22f, -2f), false).Ease(EaseType.Linear).Delay(0.3f));
		// Deactivated immediately, although the slide tween just created for it is still running.
		this.ToShowAfterStart[4].SetActive(false);
		base.InvokeRepeating("FillStuntBar", 0f, 0.2f);
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			// Stunt and coin thresholds are cumulative, checked only while connected. At 3 coins
			// per stunt, five stunts alone reach 15 collected coins.
			if (Player.TotalStuntsPerformed >= 3)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_STUNTS_3");
			}
			if (Player.TotalStuntsPerformed >= 5)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_STUNTS_5");
			}
			if (Player.TotalStuntsPerformed >= 10)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_STUNTS_10");
			}
			if (Player.TotalCoinsCollected >= 15)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_COINS_15");
			}
			if (Player.TotalCoinsCollected >= 25)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_COINS_25");
			}
			if (Player.TotalCoinsCollected >= 40)
			{
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_COINS_40");
			}
		}
	}

	/// <summary>
	/// Only tags the last recording with the best score and character name. Skipped while the
	/// get-character screen is open or when StopRecording has not marked a recording.
	/// </summary>
	private void ShowEverplaySharing()
	{
		if (!this.GetCharacterScreen.activeSelf && HUD2.IsEveryplayVideoRecorded)
		{
			Everyplay.SetMetadata("Best_Score", GameConstant.HighScore.ToString());
			Everyplay.SetMetadata("Char_Name", GameConstant.CurrentCharName);
		}
	}

	/// <summary>
	/// Plays back the last Everyplay recording unless the get-character screen is open.
	/// </summary>
	private void ShowVideo()
	{
		if (!this.GetCharacterScreen.activeSelf)
		{
			Everyplay.PlayLastRecording();
		}
	}

	/// <summary>
	/// Restarts the run. It cancels the character's countdown, shows a loading popup and logs a
	/// skip from the rewind popup. It then reloads the Gameplay scene asynchronously after 1 s,
	/// which leaves the 0.5 s popup slide time to finish.
	/// </summary>
	private IEnumerator RestartLevel()
	{
		this.Character.SendMessage("CancelCountdownTimer");
		this.BottomText.gameObject.SetActive(true);
		this.PopupDialog.GetComponent<BoxCollider>().size = new Vector3(8.75f, 7f, 0.2f);
		this.BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Loading");
		this.BottomText.Commit();
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked Skip", "From", "Rewind Popup", 0L);
		UnityAnalytics.CustomEvent("Clicked Skip", new Dictionary<string, object>
		{
			{
				"From",
				"Rewind Popup"
			}
		});
		HOTween.To(this.BottomPopup.transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 0f, -7f), false).Ease(EaseType.EaseOutCirc));
		yield return new WaitForSeconds(1f);
		// Loading the scene replaces this HUD, and the new instance's Start resets Score and the
		// other run state.
		AsyncOperation async = Application.LoadLevelAsync("Gameplay");
		yield return async;
	}

	/// <summary>
	/// The social-link methods below all follow one pattern: open a fixed profile or page in the
	/// device's browser, then log a Clicked event naming the link.
	/// </summary>
	private void OpenTwitterIxvalix()
	{
		Application.OpenURL("http://mobile.twitter.com/example_dev_one");
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked", "Twitter", "Ixvalix", 0L);
		UnityAnalytics.CustomEvent("Clicked", new Dictionary<string, object>
		{
			{
				"Twitter",
				"Ixvalix"
			}
		});
	}

	private void OpenTwitterZalrator()
	{
		Application.OpenURL("http://mobile.twitter.com/example_dev_two");
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked", "Twitter", "Zalrator", 0L);
		UnityAnalytics.CustomEvent("Clicked", new Dictionary<string, object>
		{
			{
				"Twitter",
				"Zalrator"
			}
		});
	}

	private void OpenTwitterGalnedor()
	{
		Application.OpenURL("http://mobile.twitter.com/example_dev_three");
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked", "Twitter", "Galnedor", 0L);
		UnityAnalytics.CustomEvent("Clicked", new Dictionary<string, object>
		{
			{
				"Twitter",
				"Galnedor"
			}
		});
	}

	private void OpenTwitterRallelix()
	{
		Application.OpenURL("http://mobile.twitter.com/example_dev_four");
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked", "Twitter", "Rallelix", 0L);
		UnityAnalytics.CustomEvent("Clicked", new Dictionary<string, object>
		{
			{
				"Twitter",
				"Rallelix"
			}
		});
	}

	private void OpenTwitterSL()
	{
		Application.OpenURL("http://mobile.twitter.com/example_game");
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked", "Twitter", "Skatelander", 0L);
		UnityAnalytics.CustomEvent("Clicked", new Dictionary<string, object>
		{
			{
				"Twitter",
				"Skatelander"
			}
		});
	}

	/// <summary>
	/// Opens the game's page in the browser and logs the click.
	/// </summary>
	private void OpenFacebookSL()
	{
		Application.OpenURL("https://m.facebook.com/pages/ExamplePage/000000000000000");
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked", "Facebook", "Skatelander", 0L);
		UnityAnalytics.CustomEvent("Clicked", new Dictionary<string, object>
		{
			{
				"Facenbook",
				"Skatelander"
			}
		});
	}

	/// <summary>
	/// Escape is also the Android back button. Order of checks: a language or credits panel opened
	/// over a hidden settings menu returns to the menu. The same panels over a hidden settings
	/// popup return to the popup and hide the title objects. Otherwise back closes, in this order,
	/// the settings popup, the store (by message) or the Everyplay popup.
	/// </summary>
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (!this.SettingsMenu.activeSelf && (this.LanguageScreen.activeSelf || this.CreditsScreen.activeSelf))
			{
				this.SettingsMenu.SetActive(true);
				this.BackToIntroButton.SetActive(true);
				this.LanguageScreen.SetActive(false);
				this.CreditsScreen.SetActive(false);
				return;
			}
			if (!this.SettingsPopup.activeSelf && (this.LanguageScreen.activeSelf || this.CreditsScreen.activeSelf))
			{
				this.SettingsPopup.SetActive(true);
				this.BackToIntroButton.SetActive(true);
				this.LanguageScreen.SetActive(false);
				this.CreditsScreen.SetActive(false);
				this.SettingsMenu.transform.localScale = new Vector3(1f, 1f, 1f);
				for (int i = 0; i < this.ToHideAfterStart.Length; i++)
				{
					this.ToHideAfterStart[i].SetActive(false);
				}
				return;
			}
			if (this.SettingsPopup.activeSelf)
			{
				this.OpenCloseSettings();
			}
			else if (this.StoreScreen.activeSelf)
			{
				this.StoreScreen.SendMessage("OpencloseStore");
			}
			else if (this.EPPopup.activeSelf)
			{
				this.EPPopup.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime returns the fixed step, so TimePlayed grows by one fixed
	/// step per physics update. It also grows before the run starts and after game over.
	/// </summary>
	private void FixedUpdate()
	{
		this.TimePlayed += Time.deltaTime;
		if (!Player.IsGameOver && Gameplay.IsGameStarted)
		{
			// Only the first touch is considered. It is ray-cast from the HUD camera; a collider
			// tagged UpArrow turns left and one tagged DownArrow turns right. A touch that hits
			// neither keeps the previous speed.
			if (Input.touchCount > 0)
			{
				this.pos = Input.GetTouch(0).position;
				RaycastHit raycastHit;
				if (Physics.Raycast(this.HUDCam.ScreenPointToRay(this.pos), out raycastHit))
				{
					if (raycastHit.collider.gameObject.CompareTag("UpArrow"))
					{
						this.TurnLeft();
					}
					else if (raycastHit.collider.gameObject.CompareTag("DownArrow"))
					{
						this.TurnRight();
					}
				}
			}
			else
			{
				// With no touch, steering is cleared. Speed drops to zero, the smoke stops, the
				// character rotates back to identity at 300 degrees per second and any pending
				// smoke invoke is cancelled.
				this.IsTurningLeft = false;
				this.IsTurningRight = false;
				this.speed = new Vector3(0f, 0f, 0f);
				if (this.PlayerSmoke.Playing)
				{
					this.PlayerSmoke.Stop();
					this.PlayerSmoke.renderer.enabled = false;
				}
				this.Character.rigidbody.rotation = Quaternion.RotateTowards(this.Character.rotation, Quaternion.Euler(Vector3.zero), 300f * Time.deltaTime);
				if (base.IsInvoking("ShowSkateSmoke"))
				{
					base.CancelInvoke("ShowSkateSmoke");
				}
				if (base.IsInvoking("ShowCharacterAnim"))
				{
					base.CancelInvoke("ShowCharacterAnim");
				}
			}
			// Moves the Rigidbody by speed times the fixed step. At 1.3 units/s and a 0.02 s step,
			// that is 0.026 units per update.
			this.Character.rigidbody.MovePosition(this.Character.rigidbody.position + this.speed * Time.fixedDeltaTime);
		}
	}

	/// <summary>
	/// Called on every physics step while the left control is held. It eases rotation toward (10,
	/// -20, 2) at 200 degrees per second and sets z speed to 1.3. Each call queues another smoke
	/// invoke 0.3 s later; the Playing check in ShowSkateSmoke makes the extras do nothing.
	/// </summary>
	private void TurnLeft()
	{
		if (!this.IsTurningLeft)
		{
			this.IsTurningLeft = true;
			this.IsTurningRight = false;
		}
		this.Character.rigidbody.rotation = Quaternion.RotateTowards(this.Character.rotation, Quaternion.Euler(10f, -20f, 2f), 200f * Time.deltaTime);
		this.speed = new Vector3(0f, 0f, 1.3f);
		base.Invoke("ShowSkateSmoke", 0.3f);
	}

	/// <summary>
	/// Mirror of TurnLeft: target rotation (-10, 20, -2) and z speed -1.3.
	/// </summary>
	private void TurnRight()
	{
		if (!this.IsTurningRight)
		{
			this.IsTurningRight = true;
			this.IsTurningLeft = false;
		}
		this.Character.rigidbody.rotation = Quaternion.RotateTowards(this.Character.rotation, Quaternion.Euler(-10f, 20f, -2f), 200f * Time.deltaTime);
		this.speed = new Vector3(0f, 0f, -1.3f);
		base.Invoke("ShowSkateSmoke", 0.3f);
	}

	private void HideRightArrowKey()
	{
		// Hides control entry 1.
		this.ToShowAfterStart[1].SetActive(false);
	}

	/// <summary>
	/// Coin-collected lesson. After 0.5 s it shows a centred dim overlay at alpha 50 of 255 with
	/// the unlock hint. It then runs a 0.5 s tween that brings the arrow in from 0.2 units to the
	/// side and names ShowStuntButton as its completion target. One second later the coin targets
	/// are hidden.
	/// </summary>
	private IEnumerator CoinCollectedTut()
	{
		yield return new WaitForSeconds(0.5f);
		this.TutFadeScreen.SetActive(true);
		this.TutFade.gameObject.SetActive(true);
		this.TutFade.transform.localPosition = new Vector3(0f, 0f, -2f);
		this.TutFade.color = new Color32(0, 0, 0, 50);
		this.TutText.transform.localPosition = new Vector3(0f, 0f, -2.86f);
		this.TutText.gameObject.SetActive(true);
		this.TutText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_UnlockCharsUsingCoins");
		this.TutText.Commit();
		HOTween.From(this.TutArrow, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0.2f, 0f, 0f), true).Ease(EaseType.Linear).OnComplete(base.gameObject, "ShowStuntButton"));
		yield return new WaitForSeconds(1f);
		foreach (GameObject gameObject in this.CoinsCollectBase)
		{
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// After 2 s it shows the stunt button with a bouncing arrow. It sets Gameplay.IsGameStarted to
	/// false, which stops FixedUpdate from steering or moving the character while the lesson waits
	/// for a stunt.
	/// </summary>
	private IEnumerator ShowStuntButton()
	{
		yield return new WaitForSeconds(2f);
		this.IsShowingStuntTut = true;
		this.ToShowAfterStart[4].SetActive(true);
		Gameplay.IsGameStarted = false;
		this.TutFadeScreen.SetActive(true);
		this.TutText.transform.localPosition = new Vector3(0f, 0f, -2.86f);
		this.TutText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_TapToPerformStunt");
		this.TutText.Commit();
		this.TutArrow.gameObject.SetActive(true);
		this.TutArrow.localPosition = new Vector3(-1.16f, -0.2f, 5f);
		this.TutArrow.localRotation = Quaternion.Euler(0f, 0f, 0f);
		// This arrow tween loops forever; TutStuntPerformed kills it by target.
		HOTween.From(this.TutArrow, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0.2f, 0f, 0f), true).Ease(EaseType.Linear).Loops(-1, LoopType.Yoyo));
		HOTween.To(this.ToShowAfterStart[4].transform, 0.3f, new TweenParms().Prop("localPosition", new Vector3(0.3f, -0.22f, -2f), false).Ease(EaseType.Linear));
	}

	/// <summary>
	/// Kills the arrow's endless tween before hiding it, then slides the stunt button away. It
	/// shows the done message after 1 s, in RGB (255, 216, 0) at full alpha. After a further 3 s it
	/// marks the tutorial finished and sends the Adjust event. After 0.5 s more it starts the
	/// normal timers through TUtorialEnded and asks the main camera to remove the tutorial objects.
	/// </summary>
	private IEnumerator TutStuntPerformed()
	{
		HOTween.Kill(this.TutArrow);
		this.TutFadeScreen.SetActive(false);
		this.TutArrow.gameObject.SetActive(false);
		HOTween.To(this.ToShowAfterStart[4].transform, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-0.7f, -0.22f, -2f), false).Ease(EaseType.Linear));
		this.IsShowingStuntTut = false;
		yield return new WaitForSeconds(1f);
		this.TutFadeScreen.SetActive(true);
		this.TutText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_TutDone");
		this.TutText.color = new Color32(byte.MaxValue, 216, 0, byte.MaxValue);
		this.TutText.Commit();
		yield return new WaitForSeconds(3f);
		GameConstant.IsTutOver = true;
		AdjustEvent adjustEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_TUTORIAL_DONE");
		Adjust.trackEvent(adjustEvent);
		this.TutText.text = string.Empty;
		this.FadeScreen.gameObject.SetActive(false);
		this.TutFadeScreen.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		this.TUtorialEnded();
		UnityEngine.Camera.main.SendMessage("RemoveTutObjects");
	}

	/// <summary>
	/// When signed out, the tap only starts a Google Play connection, so the player has to tap
	/// again to see the board. The click is logged either way.
	/// </summary>
	private void ShowLeaderboard()
	{
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("LEADERBOARD_ID_HIGH_SCORE");
		}
		else
		{
			SA_Singleton<GooglePlayConnection>.instance.connect();
		}
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked", "Leaderboard", string.Empty, 0L);
		UnityAnalytics.CustomEvent("Clicked", new Dictionary<string, object>
		{
			{
				"Leaderboard",
				string.Empty
			}
		});
	}

	/// <summary>
	/// Same connect-first behaviour as ShowLeaderboard, without analytics.
	/// </summary>
	private void ShowAchievements()
	{
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
		}
		else
		{
			SA_Singleton<GooglePlayConnection>.instance.connect();
		}
	}

	/// <summary>
	/// Opens the Everyplay popup, showing Stop while a recording is on and Start otherwise. The
	/// analytics event is only sent in the Start branch, because the recording-on branch returns
	/// early.
	/// </summary>
	private void ShowEPpopup()
	{
		this.EPPopup.SetActive(true);
		if (GameConstant.IsEPRecordingOn)
		{
			this.EPRecButton.SetSprite("Btn_Stop");
			this.EPRecordText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Stop");
			this.EPRecordText.Commit();
			return;
		}
		this.EPRecButton.SetSprite("Btn_Start");
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked", "Stop Everyplay Recording", string.Empty, 0L);
		UnityAnalytics.CustomEvent("Clicked", new Dictionary<string, object>
		{
			{
				"Stop Everyplay Recording",
				string.Empty
			}
		});
		this.EPRecordText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Record");
		this.EPRecordText.Commit();
	}

	/// <summary>
	/// Reports a finished upload; the video id is not used.
	/// </summary>
	private void HandleUploadDidComplete(int videoId)
	{
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Everyplay Upload", "Status", "Completed", 0L);
		UnityAnalytics.CustomEvent("Everyplay Upload", new Dictionary<string, object>
		{
			{
				"Status",
				"Completed"
			}
		});
	}

	/// <summary>
	/// Stopping marks a video as recorded for ShareEPVideo. It also swaps the button back to Start,
	/// reveals the share button, tags the video with best score and character, opens Everyplay's
	/// sharing dialog and sends the Adjust share event. Starting only swaps button and text and
	/// begins recording.
	/// </summary>
	private void ToggleEPRecording()
	{
		if (GameConstant.IsEPRecordingOn)
		{
			GameConstant.IsEPRecordingOn = false;
			GameConstant.IsEPVideoRecorded = true;
			this.EPRecordText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Record");
			this.EPRecordText.Commit();
			Everyplay.StopRecording();
			this.EPRecButton.SetSprite("Btn_Start");
			this.EPShareButton.gameObject.SetActive(true);
			Everyplay.SetMetadata("Best_Score", GameConstant.HighScore.ToString());
			Everyplay.SetMetadata("Char_Name", GameConstant.CurrentCharName);
			Everyplay.ShowSharingModal();
			AdjustEvent adjustEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_VIDEO_SHARED");
			Adjust.trackEvent(adjustEvent);
			return;
		}
		GameConstant.IsEPRecordingOn = true;
		Debug.Log("start Recording");
		this.EPRecButton.SetSprite("Btn_Stop");
		this.EPRecordText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Stop");
		this.EPRecordText.Commit();
		Everyplay.StartRecording();
	}

	/// <summary>
	/// Tags the metadata first so the Everyplay view shows the current best score and character.
	/// </summary>
	private void ShowEPVideos()
	{
		Everyplay.SetMetadata("Best_Score", GameConstant.HighScore.ToString());
		Everyplay.SetMetadata("Char_Name", GameConstant.CurrentCharName);
		Everyplay.Show();
	}

	/// <summary>
	/// Shares only when a video was recorded via ToggleEPRecording. Otherwise it shows a fixed,
	/// non-localized message: the popup slides in over 0.5 s and, from a 1 s delay, slides out over
	/// 0.5 s.
	/// </summary>
	private void ShareEPVideo()
	{
		if (GameConstant.IsEPVideoRecorded)
		{
			Everyplay.SetMetadata("Best_Score", GameConstant.HighScore.ToString());
			Everyplay.SetMetadata("Char_Name", GameConstant.CurrentCharName);
			Everyplay.ShowSharingModal();
			AdjustEvent adjustEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_VIDEO_SHARED");
			Adjust.trackEvent(adjustEvent);
			return;
		}
		this.BottomText.text = "No Video Recorded";
		this.BottomText.Commit();
		HOTween.To(this.BottomPopup.transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 0f, -7f), false).Ease(EaseType.EaseOutCirc));
		HOTween.To(this.BottomPopup.transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -6f, -7f), false).Ease(EaseType.EaseInCirc).Delay(1f));
	}

	public static HUD2 hudcamera;

	public Camera HUDCam;

	/// <summary>
	/// Each object's name doubles as its save key for unlock flags in AfterRestore.
	/// </summary>
	public GameObject[] SimpleCharacters;

	public GameObject[] SpecialCharacters;

	/// <summary>
	/// Entries 0 to 3 are shown by ShowControls. Entry 1 is hidden by HideRightArrowKey, entry 2 is
	/// hidden by HidePauseButton and shown by StuntIsOver, entry 3 waits for the tutorial, and
	/// entry 4 is the stunt button. At least five entries are needed.
	/// </summary>
	public GameObject[] ToShowAfterStart;

	/// <summary>
	/// Title-screen objects. Entry 2 is re-shown by FadeoutScreen and entry 5 is hidden when
	/// Everyplay is unsupported, so at least six entries are needed.
	/// </summary>
	public GameObject[] ToHideAfterStart;

	public GameObject[] CoinsCollectBase;

	public GameObject BottomPopup;

	public GameObject StoreCamera;

	public GameObject LosePopup;

	public GameObject PausePopup;

	public GameObject GetCharacterScreen;

	public GameObject SettingsPopup;

	public GameObject SettingsMenu;

	public GameObject CreditsScreen;

	public GameObject LanguageScreen;

	public GameObject SoundMngr;

	public GameObject BackToIntroButton;

	public GameObject GameLoseRestartBtn;

	public GameObject CharacterSelectCamera;

	public GameObject TutFadeScreen;

	public GameObject StoreScreen;

	public GameObject EPPopup;

	public GameObject HighScoreFlag;

	/// <summary>
	/// Receives the sound and animation messages, and its Rigidbody is what FixedUpdate rotates and
	/// moves.
	/// </summary>
	public Transform Character;

	public Transform BottomBG;

	public Transform PopupDialog;

	public Transform CharacersStrip;

	public Transform TutArrow;

	public Transform CoinIconPlus;

	public Transform MilestonePopup;

	/// <summary>
	/// Moved instantly by OpenLanguages and tweened by each ChangeTo method, always to one of the
	/// 16 grid cells.
	/// </summary>
	public Transform SelectedLangBorder;

	/// <summary>
	/// Static so other code can read the run's score without a reference to this HUD; Start resets
	/// it on every load.
	/// </summary>
	public static int Score;

	/// <summary>
	/// Seconds accumulated in FixedUpdate from this object's start, counted whether or not a run is
	/// live.
	/// </summary>
	public float TimePlayed;

	private bool IsTurningLeft;

	private bool IsTurningRight;

	private bool IsGamePaused;

	private bool IsShowingStuntTut;

	/// <summary>
	/// Set once the current run passes a non-zero high score, so the star burst plays only once.
	/// </summary>
	private bool IsHSPassed;

	/// <summary>
	/// Set by StopRecording, cleared in Start, and read by ShowEverplaySharing.
	/// </summary>
	public static bool IsEveryplayVideoRecorded;

	private string CurrentCharName;

	public tk2dSprite SoundBtn;

	public tk2dTextMesh ScoreText;

	public tk2dTextMesh BlackScoreText;

	public tk2dTextMesh HighScore;

	public tk2dTextMesh BlackHighScore;

	public tk2dTextMesh TotalCoinsNumber;

	public tk2dTextMesh BlackTotalCoinsNumber;

	public tk2dTextMesh PopupDialogText;

	public tk2dTextMesh TutText;

	public tk2dTextMesh BottomText;

	public tk2dTextMesh MilestoneText;

	public tk2dTextMesh EPRecordText;

	private Vector3 pos;

	/// <summary>
	/// Velocity along z in units per second: 1.3, -1.3 or zero, applied with MovePosition in
	/// FixedUpdate.
	/// </summary>
	private Vector3 speed;

	public tk2dSpriteAnimator PlayerSmoke;

	public tk2dSprite StoreHighlightBtn;

	public tk2dSprite EPRecButton;

	public tk2dSprite EPShareButton;

	/// <summary>
	/// Height encodes fill: 0 after a stunt, and full once above 610. The width is held at 37 by
	/// every assignment.
	/// </summary>
	public tk2dSlicedSprite StuntMeter;

	/// <summary>
	/// Full-screen overlay faded out by FadeoutScreen, and switched off at game start and when the
	/// tutorial ends.
	/// </summary>
	public tk2dSlicedSprite FadeScreen;

	public tk2dSlicedSprite TutFade;

	public ParticleSystem Stars;
}
