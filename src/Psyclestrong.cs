/*
 * Sets up a sand scene with brown water for this character, with white lights, and after the game
 * starts plays music and an idle sound every 3 or 4 seconds. CharacterAnim plays the look clip
 * forward and then backward at 0.6 speed, and IsAnimPlaying keeps idle sounds quiet meanwhile. A
 * collision only schedules the voice to stop.
 */
using UnityEngine;
using System.Collections;

public class Psyclestrong : MonoBehaviour {

	public AudioClip Idle1,Idle2,Look,Crash,CrowdPass;
	bool IsAnimPlaying = false;
	Gameplay gp;
	SoundManager SM;
	
	void Start () {

		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;

		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();

		gp.SendMessage("ShowSand");
		gp.WaterBaseMaterial.color = new Color32(105,70,43,255);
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
		if(!IsAnimPlaying && !Player.IsGameOver){
			// Returns 1 or 2, so each idle clip has about an even chance.
			if(Random.Range(1,3)<2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// The loop reschedules itself every time, even when the sound is skipped.
		Invoke("CharacterSound",Random.Range(3,5));
	}

	void GameStarted(){
		SM.SendMessage("playJnnyChfPsycRckstrClbBG");
		Invoke("CharacterSound",Random.Range(3,5));
	}

	IEnumerator CharacterAnim(){
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		// The clip runs at 0.6 speed, but the wait uses its normal length plus one second; a
		// 3-second clip waits 4 seconds.
		yield return new WaitForSeconds(animLength + 1);
		animation["LookingCamera"].speed = -0.6f;
		// With a negative speed the clip must start from its end to play backward.
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		// This speed stays on the LookingFront state for its later plays.
		animation["LookingFront"].speed = 0.5f;
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

	/// <summary>
	/// The clips are left alone here, unlike handlers that snap back to LookingFront.
	/// </summary>
	void PlayerCollided(){		
		Invoke("StopBGSound",0.3f);
	}

	void StopBGSound(){
		SM.SendMessage("StopVoice");		
	}

}
