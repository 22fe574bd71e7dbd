/*
 * Sets up a blue-water scene for this character and spins five fly objects around it without end.
 * It plays idle sounds on a timer once the game starts, and with no IsAnimPlaying gate they can
 * play at any time until game over. CharacterAnim only waits. A collision hides the character,
 * asks the main camera to play the poop animation, and plays the crash clip before it silences the
 * voice.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Poop : MonoBehaviour {

	public AudioClip Idle1,Idle2,Look,Crash,CrowdPass;
	Gameplay gp;
	SoundManager SM;
	public Transform[] FliesObject;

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

		// The rotation is relative and the loop is incremental with a count of -1, so each cycle
		// adds 359 more degrees around Y and the flies keep turning. FliesObject needs at least
		// five entries.
		HOTween.To ( FliesObject[0] , 1.5f , new TweenParms ().Prop ( "localRotation" , new Vector3(0f,359f,0f) , true).Ease(EaseType.Linear)
		            .Loops(-1 , LoopType.Incremental));
		// Each fly has a different duration, from 1.3 to 1.7 seconds, so the five drift out of
		// step.
		HOTween.To ( FliesObject[1] , 1.6f , new TweenParms ().Prop ( "localRotation" , new Vector3(0f,359f,0f) , true).Ease(EaseType.Linear)
		            .Loops(-1 , LoopType.Incremental));
		HOTween.To ( FliesObject[2] , 1.7f , new TweenParms ().Prop ( "localRotation" , new Vector3(0f,359f,0f) , true).Ease(EaseType.Linear)
		            .Loops(-1 , LoopType.Incremental));
		HOTween.To ( FliesObject[3] , 1.4f , new TweenParms ().Prop ( "localRotation" , new Vector3(0f,359f,0f) , true).Ease(EaseType.Linear)
		            .Loops(-1 , LoopType.Incremental));
		HOTween.To ( FliesObject[4] , 1.3f , new TweenParms ().Prop ( "localRotation" , new Vector3(0f,359f,0f) , true).Ease(EaseType.Linear)
		            .Loops(-1 , LoopType.Incremental));
    }

	void CharacterSound(){
		if(!Player.IsGameOver){
			// Returns 1 or 2, so each idle clip has about an even chance.
			if(Random.Range(1,3)<2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// The loop reschedules itself every 3 or 4 seconds, even after game over, when it plays
		// nothing.
		Invoke("CharacterSound",Random.Range(3,5));
	}

	void GameStarted(){
		SM.SendMessage("playBunnieEggPoopudBG");
		Invoke("CharacterSound",Random.Range(3,5));
	}

	/// <summary>
	/// Only waits one second; it changes no state and sends no message.
	/// </summary>
	IEnumerator CharacterAnim(){
		yield return new WaitForSeconds(1f);
	}

	void PlayerCollided(){
		// Hides the character so the camera's poop animation can take its place on screen.
		gameObject.SetActive(false);
		Camera.main.SendMessage("PlayPoopAnim");
		SM.SendMessage("PlayCharSound",Crash);
		Invoke("StopBGSound",0.3f);
	}

	void StopBGSound(){
		SM.SendMessage("StopVoice");		
	}

}
