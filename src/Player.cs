/*
 * Start resets the shared static flags and activates only the model named by the saved current
 * character; after that the component only reacts to messages and physics events. A crash ends the
 * run once, a coin adds to both the saved and per-run totals, and a stunt slows time and plays the
 * Stunt clip. Outcomes go to the HUD as messages to tk2dCamera.Instance, and character messages go
 * to the active model.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public static bool IsGameOver;
	public static bool IsRewinding;
	public static bool IsStuntReady;
	public static bool IsPerformingStunt;
	public static bool ShouldNotExplode;
	public static int TotalStuntsPerformed;
	public static int TotalCoinsCollected;

	public GameObject[] CrowdBase;
	public AudioSource SkateSound;
	public Transform Characters;
	public ParticleSystem Explosion;
	public GameObject StuntCoin;

	GameObject character;

	void Start()
	{
		IsGameOver = false;
		IsRewinding = false;
		IsStuntReady = false;
		IsPerformingStunt = false;
		ShouldNotExplode = false;
		foreach (Transform model in Characters)
		{
			// When no model matches, character stays null and SendToCharacter drops every message.
			model.gameObject.SetActive(model.name == GameConstant.CurrentCharName);
			if (model.name == GameConstant.CurrentCharName)
			{
				character = model.gameObject;
			}
		}
	}

	void PlaySkateSound()
	{
		SkateSound.loop = true;
		SkateSound.Play();
		SendToCharacter("GameStarted");
	}

	void PauseSkateSound(bool pause)
	{
		if (pause)
		{
			SkateSound.Pause();
		}
		else
		{
			SkateSound.Play();
		}
	}

	void PlayCharacterAnimation()
	{
		SendToCharacter("CharacterAnim");
	}

	void SendToCharacter(string message)
	{
		if (character != null)
		{
			character.SendMessage(message);
		}
	}

	void PerformStunt()
	{
		// Until the tutorial is over, a stunt only marks the game as started and tells the HUD;
		// the ready and performing checks are skipped.
		if (!GameConstant.IsTutOver)
		{
			Gameplay.IsGameStarted = true;
			tk2dCamera.Instance.SendMessage("TutStuntPerformed");
		}
		else if (IsStuntReady && !IsPerformingStunt)
		{
			IsPerformingStunt = true;
			tk2dCamera.Instance.SendMessage("HidePauseButton");
			// Time runs at half speed from here; nothing in this file sets it back.
			Time.timeScale = 0.5f;
			animation.Play("Stunt");
			Invoke("StuntFinished", animation["Stunt"].length);
		}
	}

	void StuntFinished()
	{
		tk2dCamera.Instance.SendMessage("StuntIsOver");
	}

	void GiveStuntCoin()
	{
		StuntCoin.SetActive(true);
		Invoke("HideStuntCoin", 1f);
	}

	void HideStuntCoin()
	{
		StuntCoin.SetActive(false);
	}

	void CancelCountdownTimer()
	{
		// CancelInvoke with no name cancels every pending Invoke on this component, including
		// StuntFinished and HideStuntCoin.
		CancelInvoke();
	}

	void OnCollisionEnter(Collision collision)
	{
		// Only the first collision counts; IsGameOver stays set until the next Start.
		if (IsGameOver)
		{
			return;
		}
		IsGameOver = true;
		SendToCharacter("PlayerCollided");
		Camera.main.GetComponentInChildren<SoundManager>().SendMessage("PlayCrashSound");
		if (!ShouldNotExplode)
		{
			Explosion.Play();
		}
		SkateSound.Stop();
		tk2dCamera.Instance.SendMessage("StopRecording");
		tk2dCamera.Instance.SendMessage("GameIsOver");
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Coin"))
		{
			// The coin is switched off at once, so a second trigger on the same coin doesn't count
			// twice.
			other.gameObject.SetActive(false);
			GameConstant.TotalCoins++;
			TotalCoinsCollected++;
			tk2dCamera.Instance.SendMessage("UpdateCoins");
			if (!GameConstant.IsTutOver)
			{
				tk2dCamera.Instance.SendMessage("CoinCollectedTut");
			}
		}
	}
}
