/*
 * Sets up a robot character. Start lights the scene in white, hands the look sound to SoundManager
 * and starts a 0.4 s timer that flips the head sprites between two palettes. GameStarted starts
 * the background track and an idle-voice loop that reschedules itself and stays quiet while
 * CharacterAnim has IsAnimPlaying set. CharacterAnim plays the look-at-camera clip forward, holds
 * it, plays it backward and then has tk2dCamera schedule the next animation.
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

public class Robogrind : MonoBehaviour {

public AudioClip Idle1;
public AudioClip Idle2;
public AudioClip Look;
public AudioClip Crash;
public AudioClip CrowdPass;
bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	
	/// <summary>
	/// Needs at least nine entries; ChangeHeadColor writes indices 0 to 8.
	/// </summary>
	public tk2dSlicedSprite[] RobotHead;
	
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
	// Runs with no delay, then every 0.4 s.
	InvokeRepeating("ChangeHeadColor", 0, 0.4f);
	}
	
	void CharacterSound(){
	if(!IsAnimPlaying && !Player.IsGameOver)
	{
	if(UnityEngine.Random.Range(1,3) < 2)
	    {SM.SendMessage("PlayCharSound", Idle1);}
	else
	    {SM.SendMessage("PlayCharSound", Idle2);}
	}
	// Integer Range excludes 15, so the next idle sound comes 5 to 14 s later, whether or not one
	// played now.
	Invoke("CharacterSound", UnityEngine.Random.Range(5,15));
	}
	
	void GameStarted(){
	SM.SendMessage("playRobogrindBG");
	// The first idle sound waits 10 to 19 s.
	Invoke("CharacterSound", UnityEngine.Random.Range(10,20));
	}
	
	void ChangeHeadColor(){
	// Entry 6 serves as the palette flag. The first branch sets it to pure green (r = 0) and the
	// second to magenta (r = 1 exactly, since 255 maps to 1.0), so each call takes the other
	// branch and the head alternates every 0.4 s. The starting colour of entry 6 decides which
	// palette shows first.
	if(RobotHead[6].color.r == 1)
	{
		RobotHead[0].color = new Color32(2,156,239,255);
		RobotHead[1].color = new Color32(18,118,172,255);
		RobotHead[2].color = new Color32(47,182,255,255);
		RobotHead[3].color = new Color32(125,0,25,255);
		RobotHead[4].color = new Color32(255,111,0,255);
		RobotHead[5].color = new Color32(114,0,255,255);
		
		RobotHead[6].color = new Color32(0,255,0,255);
		RobotHead[7].color = new Color32(0,0,255,255);
		RobotHead[8].color = new Color32(255,0,0,255);
	}
	else{
		RobotHead[0].color = new Color32(255,0,0,255);
		RobotHead[1].color = new Color32(208,29,29,255);
		RobotHead[2].color = new Color32(255,47,86,255);
		RobotHead[3].color = new Color32(237,0,0,255);
		RobotHead[4].color = new Color32(2,156,239,255);
		RobotHead[5].color = new Color32(226,239,2,255);
		
		RobotHead[6].color = new Color32(255,0,255,255);
		RobotHead[7].color = new Color32(0,255,0,255);
		RobotHead[8].color = new Color32(0,0,255,255);
	}
	}
	
	IEnumerator CharacterAnim(){
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		animation["LookingCamera"].speed = 0.6f;
		float animLength = animation["LookingCamera"].length;
		animation.Play("LookingCamera");
		// length is measured at speed 1; at 0.6 a 2 s clip runs about 3.3 s, so the 4 s wait holds
		// the pose about 0.7 s before the reverse.
		yield return new WaitForSeconds(animLength + 2f);
		// Negative speed, with time set to the end, plays the clip backward to its start pose.
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;  //should start at end of the clip
        animation.Play("LookingCamera");
        // Cleared as the reverse starts, so idle sounds may resume while the head is still turning
        // back.
        IsAnimPlaying = false;
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided(){
	// The voice stops 0.3 s after the collision.
	Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound(){
	SM.SendMessage("StopVoice");
	}
}
