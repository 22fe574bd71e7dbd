/*
 * Sets up a character with ghost figures. Start recolours the water and lights, swaps the crowd,
 * crash and look sounds, replaces the player's three crowd-base meshes, detaches the ghost figures
 * with random character meshes and pins GhostMask to the camera. GameStarted starts the background
 * track, loops the ghosts sliding sideways and bobs the character model. CharacterAnim sweeps the
 * mask past the camera while the look clip plays forward and back. PlayerCollided swaps two ghost
 * parts to GhostMaterial and fades them out through Disappear.
 */
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;
using Holoville.HOTween.Plugins.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Screamer : MonoBehaviour {
    public AudioClip Screamer_Idle;
    public AudioClip Screamer_Look;
    public AudioClip Screamer_Crash;
    public AudioClip Screamer_CrowdPass;
    Gameplay gp;
    Player plyr;
    SoundManager SM;
    public Material GhostMaterial;
    public MeshRenderer[] GhostParts;
    /// <summary>
    /// Needs at least five entries; GameStarted tweens indices 0 to 4.
    /// </summary>
    public Transform[] GhostCharacters;
    public Transform CharacterModel;
    public Transform GhostMask;
	
	// Use this for initialization
	void Start () {
	GameConstant.IsSpecialcharacter = true;
	Boat.ShoudDestroyBoat = true;
	gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(0,231,106,255);
		gp.SendMessage("ShowGreenery");
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,79,0,255);
		gp.L2RLight.intensity = 0.8f;
		gp.L2RLightAngle.enabled = false;
		// R2LLightAngle is recoloured but not enabled here, so it keeps whatever enabled state it
		// had.
		gp.R2LLightAngle.color = new Color32(20,125,200,255);
		gp.R2LLightAngle.intensity = 0.9f;
		// This later assignment replaces the water colour set above, so the dark tint is the one
		// that stays.
		gp.WaterBaseMaterial.color = new Color32(40,20,20,255);
		
		// Same Gameplay as gp, reached again through Camera.main.
		plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
	SM = Camera.main.GetComponentInChildren<SoundManager>();
	Player.ShouldNotExplode = true;
	SM.CrowdCheer = Screamer_CrowdPass;
	SM.PlayerCamLookSound = Screamer_Look;
	SM.CrashMain = Screamer_Crash;
	plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[0];
	// Kill stops running HOTween tweens on each base transform, so none of them moves it after the
	// mesh swap and the fixed positions set below.
	HOTween.Kill(plyr.CrowdBase[0].transform);
	plyr.CrowdBase[1].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[1];
	HOTween.Kill(plyr.CrowdBase[1].transform);
	plyr.CrowdBase[1].transform.localPosition = new Vector3(0,0.48f,-0.125f);
	plyr.CrowdBase[2].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[1];
	HOTween.Kill(plyr.CrowdBase[2].transform);
	plyr.CrowdBase[2].transform.localPosition = new Vector3(0.366f,0.48f,0.167f);
	foreach(Transform thisGhost in GhostCharacters)
	{
	  // Detached from its parent so the ghost no longer follows that parent's transform.
	  thisGhost.parent = null;
	  // Integer Range excludes Count, so any model in the list can be picked.
	  thisGhost.GetComponent<MeshFilter>().mesh = Splash.CharactersModel[UnityEngine.Random.Range(0,Splash.CharactersModel.Count)];
	}
	// Parented to the camera with zero offset and rotation, so the mask moves with the view.
	GhostMask.parent = Camera.main.transform;
	GhostMask.localPosition = new Vector3(0,0,0);
	GhostMask.localRotation = Quaternion.Euler(0,0,0);
	}
	
	void GameStarted(){
	SM.SendMessage("playZmSkltonScrmrSkatnMumyScarBG");
	 // Relative X tweens: each ghost slides 6 units left over 7, 6, 8, 7 or 9 s, jumps back and
	 // repeats endlessly, so the different durations give different speeds.
	 HOTween.To(GhostCharacters[0].transform, 7, new TweenParms().Prop("localPosition", new PlugVector3X(-6), true).Ease(EaseType.Linear).Loops(-1, LoopType.Restart));
	 HOTween.To(GhostCharacters[1].transform, 6, new TweenParms().Prop("localPosition", new PlugVector3X(-6), true).Ease(EaseType.Linear).Loops(-1, LoopType.Restart));
	 HOTween.To(GhostCharacters[2].transform, 8, new TweenParms().Prop("localPosition", new PlugVector3X(-6), true).Ease(EaseType.Linear).Loops(-1, LoopType.Restart));
	 HOTween.To(GhostCharacters[3].transform, 7, new TweenParms().Prop("localPosition", new PlugVector3X(-6), true).Ease(EaseType.Linear).Loops(-1, LoopType.Restart));
	 HOTween.To(GhostCharacters[4].transform, 9, new TweenParms().Prop("localPosition", new PlugVector3X(-6), true).Ease(EaseType.Linear).Loops(-1, LoopType.Restart));
	 // The yoyo loop raises the model 0.05 units over 1 s and lowers it again, endlessly.
	 HOTween.To(CharacterModel, 1, new TweenParms().Prop("localPosition", new PlugVector3Y(0.05f), true).Ease(EaseType.Linear).Loops(-1, LoopType.Yoyo));
	}
	
	IEnumerator CharacterAnim(){
	SM.SendMessage("PlayCameraLookSound",1);
	// The mask is placed 10 units ahead of the camera, then tweened to an absolute local z of -1
	// in 0.8 s, sweeping through the view.
	GhostMask.localPosition = new Vector3(0,0,10);
	HOTween.To(GhostMask.transform, 0.8f, new TweenParms().Prop("localPosition", new PlugVector3Z(-1), false).Ease(EaseType.Linear));
	
	
	   	animation["LookingCamera"].speed = 0.6f;
		float animLength = animation["LookingCamera"].length;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength+0.5f);
		// Backward at -0.5, a little slower than the 0.6 forward; after another length + 0.5 s
		// LookingFront replaces it.
		animation["LookingCamera"].speed = -0.5f;
		animation["LookingCamera"].time = animLength;  //should start at end of the clip
        animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength+0.5f);
		animation.Play("LookingFront");
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided(){
	GhostParts[0].material = GhostMaterial;
	GhostParts[1].material = GhostMaterial;
	// Disappear runs at once and repeats every 0.2 s until it cancels itself.
	InvokeRepeating("Disappear", 0, 0.2f);
	Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound(){
	SM.SendMessage("StopVoice");
	}
	
	void Disappear(){
	Color thisOne = GhostParts[0].material.color;
	// Each tick lowers alpha by 0.1; starting from 1 it falls below 0.03 on the tenth tick, about
	// 1.8 s after the first, and the repeat stops. Only part 0's alpha is checked, so part 1 stops
	// with it.
	thisOne.a -= 0.1f;
	GhostParts[0].renderer.material.color = thisOne;
	Color thatOne = GhostParts[1].material.color;
	thatOne.a -= 0.1f;
	GhostParts[1].renderer.material.color = thatOne;
	if(GhostParts[0].renderer.material.color.a < 0.03f)
	CancelInvoke("Disappear");
	}
}
