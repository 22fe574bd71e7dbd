/*
 * Sets up a blue-water scene for this character with white lights, then after the game starts
 * plays its music and an idle sound at random times. CharacterAnim plays the look clip slowly
 * forward and then backward, and IsAnimPlaying keeps idle sounds quiet while it runs.
 * PlayerCollided stops all clips, faces front, and silences the voice 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Pigi : MonoBehaviour {

	public AudioClip Idle1,Idle2,Look,Crash,CrowdPass;
	bool IsAnimPlaying = false;
	Gameplay gp;
	SoundManager SM;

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
		if(!IsAnimPlaying && !Player.IsGameOver){
			// Returns 1 or 2, so each idle clip has about an even chance.
			if(Random.Range(1,3)<2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// The loop reschedules itself with a gap of 5 to 14 whole seconds, whether or not a sound
		// played.
		Invoke("CharacterSound",Random.Range(5,15));
	}

	void GameStarted(){
		SM.SendMessage("playCrcAntPgFreBG");
		// The first idle sound comes 15 to 24 seconds after the game starts.
		Invoke("CharacterSound",Random.Range(15,25));
	}

	void PlayerCollided(){
		animation.Stop();
		animation.Play("LookingFront");
		Invoke("StopBGSound",0.3f);
	}

	void StopBGSound(){
		SM.SendMessage("StopVoice");		
	}

	IEnumerator CharacterAnim(){
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.4f;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength+1);
		animation["LookingCamera"].speed = -0.4f;
		// With a negative speed the clip must start from its end to play backward.
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		// This speed stays on the LookingFront state, so later plays of it, including after a
		// collision, also run at 0.4.
		animation["LookingFront"].speed = 0.4f;
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

}
