/*
 * Sets up a character scene with white lighting and its look sound. GameStarted starts the
 * background track and an idle-voice loop that reschedules itself. CharacterAnim plays the
 * look-at-camera clip slowly forward and waits. Only if the game is still running does it play the
 * clip back and schedule the next animation. PlayerCollided cuts any look short and returns to the
 * front pose before silencing the voice.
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

public class RoyalGun : MonoBehaviour {

public AudioClip Idle1;
public AudioClip Idle2;
public AudioClip Look;
public AudioClip Crash;
public AudioClip CrowdPass;
bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
		
	// Use this for initialization
	void Start () {
	GameConstant.IsSpecialcharacter = false;
	SM = Camera.main.GetComponentInChildren<SoundManager>();
	gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(10,185,255,255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,255,255,255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255,255,255,255);
		gp.L2RLightAngle.intensity = 0.3f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255,255,255,255);
		gp.R2LLightAngle.intensity = 0.55f;
	SM.PlayerCamLookSound = Look;
	}
	
	void CharacterSound(){
	if(!IsAnimPlaying && !Player.IsGameOver)
	{
	if(UnityEngine.Random.Range(1,3) < 2)
	    {SM.SendMessage("PlayCharSound", Idle1);}
	else
	    {SM.SendMessage("PlayCharSound", Idle2);}
	}
	// Next idle sound 5 to 14 s later; the integer upper bound is excluded.
	Invoke("CharacterSound", UnityEngine.Random.Range(5,15));
	}
	
	void GameStarted(){
	SM.SendMessage("playOlliRoyalKingBG");
	// The first idle sound comes 15 to 19 s after start.
	Invoke("CharacterSound", UnityEngine.Random.Range(15,20));
	}
	
	IEnumerator CharacterAnim(){
	SM.SendMessage("PlayCameraLookSound",1);
	IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		// At a quarter speed the clip takes four times its length in real time.
		animation["LookingCamera"].speed = 0.25f;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength + 2f);
		// After game over the coroutine ends here: IsAnimPlaying stays true, so idle sounds stop,
		// and no next animation is scheduled.
		if(!Player.IsGameOver)
		{
		SM.SendMessage("PlayCameraLookSound",1);
	    animation["LookingCamera"].speed = -0.25f;
		animation["LookingCamera"].time = animLength;  //should start at end of the clip
        animation.Play("LookingCamera");
        // The flag is cleared and the next animation requested only after a further second of the
        // reverse play.
        yield return new WaitForSeconds(1f);
        IsAnimPlaying = false;
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
		}
	}
	
	void PlayerCollided(){
	// Stopping first means a forward or reverse look in progress does not keep running.
	animation.Stop();
	animation.Play("LookingFront");
	Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound(){
	SM.SendMessage("StopVoice");
	}
}
