/*
 * Sets up the look and sound of one playable character and drives its idle voice, its
 * look-at-camera animation and its muzzle flashes. Start tints the water and configures the three
 * Gameplay lights. GameStarted starts an idle-sound loop that reschedules itself and stays quiet
 * while IsAnimPlaying is set. CharacterAnim sets that flag, plays the look forward, holds it,
 * plays it backward, then asks tk2dCamera to schedule the next one.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Plugins.Core;
using Holoville.HOTween.Plugins;
using SmartLocalization;
using SmartLocalization.Settings;

public class Revengebambo : MonoBehaviour {

public AudioClip Idle1;
public AudioClip Idle2;
public AudioClip Look;
public AudioClip Crash;
public AudioClip CrowdPass;
	public tk2dSprite[] GunFires;
	/// <summary>
	/// True from the start of CharacterAnim until its reverse play begins; CharacterSound stays
	/// silent meanwhile.
	/// </summary>
	bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	
	// Use this for initialization
	void Start () {
	GameConstant.IsSpecialcharacter = true;
	SM = Camera.main.GetComponentInChildren<SoundManager>();
	gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(10,185,255,255);
		gp.SendMessage("ChangeWavesColor");
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(124,84,72,255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(0,0,0,255);
		gp.L2RLightAngle.intensity = 0.3f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(128,110,92,255);
		gp.R2LLightAngle.intensity = 0.55f;
		
	SM.PlayerCamLookSound = Look;
	animation.Play("LookingFront");
	}
	
	void CharacterSound(){
	if(!IsAnimPlaying && !Player.IsGameOver )
	{	
		// With int arguments Range excludes the upper bound, so this yields 1 or 2 and each idle
		// clip has an even chance.
		if(UnityEngine.Random.Range(1,3) < 2)
		    {SM.SendMessage("PlayCharSound", Idle1);}
		else
	      {SM.SendMessage("PlayCharSound", Idle2);}
	}
	// Rescheduled whether or not a sound played, so the loop keeps running; the integer range
	// gives a 3 or 4 second gap.
	Invoke("CharacterSound", UnityEngine.Random.Range(3,5));
	}
	
	void GameStarted(){
	SM.SendMessage("PlayRamboIdle");
	Invoke("CharacterSound", UnityEngine.Random.Range(3,5));
	}
	
	IEnumerator CharacterAnim(){
	SM.SendMessage("PlayCameraLookSound",1);
	IsAnimPlaying = true;
	// length is the clip's duration at speed 1; at speed 0.6 a 1 s clip takes about 1.67 s, so the
	// wait of length + 2 s (3 s here) holds the final pose about 1.3 s.
	float animLength = animation["LookingCamera"].length;
	   	animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		gp.SendMessage("ShowBamboAnim");
		StartCoroutine("ShowGunFires");
		yield return new WaitForSeconds(animLength + 2f);
		// A negative speed plays the clip backward, so with its time set to the end the head turns
		// back to the start pose.
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;  //should start at end of the clip
        animation.Play("LookingCamera");
        IsAnimPlaying = false;
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	IEnumerator ShowGunFires(){
	yield return new WaitForSeconds(0.2f);
		// From tweens the sprite from white back to its current colour in 0.15 s, giving a quick
		// flash; Range(0,2) picks index 0 or 1, so only the first two GunFires are used. Flashes
		// land 0.2, 0.45 and 0.85 s after the coroutine starts.
		HOTween.From(GunFires[UnityEngine.Random.Range(0,2)], 0.15f,
		new TweenParms().Prop("color", new PlugColor(new Color32(255,255,255,255)), false).Ease(EaseType.Linear));
		yield return new WaitForSeconds(0.25f);
		HOTween.From(GunFires[UnityEngine.Random.Range(0,2)], 0.15f,
		new TweenParms().Prop("color", new PlugColor(new Color32(255,255,255,255)), false).Ease(EaseType.Linear));
		yield return new WaitForSeconds(0.4f);
		HOTween.From(GunFires[UnityEngine.Random.Range(0,2)], 0.15f,
		new TweenParms().Prop("color", new PlugColor(new Color32(255,255,255,255)), false).Ease(EaseType.Linear));
	
	}
	
	void PlayerCollided(){
	// The voice stops 0.3 s after the collision rather than at once.
	Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound(){
	SM.SendMessage("StopVoice");
	}
}
