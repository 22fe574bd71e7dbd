/*
 * Restyles the shared scene when this character starts: it recolors water and lights through the
 * main camera's Gameplay component, swaps the player's first crowd base for a special mesh,
 * destroys the other two, and sets static flags. GameStarted starts music and an idle-sound loop
 * that CharacterAnim mutes through IsAnimPlaying while the camera look plays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NoSegRind : MonoBehaviour {

	public AudioClip Idle1,Idle2,Look,Crash,CrowdPass;
	bool IsAnimPlaying = false;
	Gameplay gp;
	Player plyr;
	SoundManager SM;

    void Start () {

		GameConstant.IsSpecialcharacter = false;
		plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();

		// SendMessage runs ChangeWavesColor right away, so it runs while the water still has this
		// first color; the later assignment replaces it afterwards.
		gp.WaterBaseMaterial.color = new Color32(58,39,39,255);
		gp.SendMessage("ChangeWavesColor");
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,79,00,255);
		gp.L2RLight.intensity = 0.8f;
		gp.L2RLightAngle.enabled = false;
		gp.R2LLightAngle.color = new Color32(20,125,200,255);
		gp.R2LLightAngle.intensity = 0.9f;


		gp.WaterBaseMaterial.color = new Color32(40,20,20,255);
		SM.PlayerCamLookSound = Look;
		plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[2];
		plyr.CrowdBase[0].transform.localPosition = new Vector3(-1.09f,-0.37f,1.68f);
		// Stops any HOTween tweens on the crowd base's transform so they cannot move it away from
		// the position set just above.
		Holoville.HOTween.HOTween.Kill(plyr.CrowdBase[0].transform);

		Destroy(plyr.CrowdBase[1]);
		Destroy(plyr.CrowdBase[2]);

		Boat.IsChinese = true;
		animation.Play("LookingFront");
    }

	void CharacterSound(){
		if(!IsAnimPlaying && !Player.IsGameOver){
			// The integer overload excludes its maximum, so this yields 1 or 2 and picks each idle
			// clip about half the time.
			if(Random.Range(1,3)<2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// Reschedules itself on every call, even when the sound is skipped, so the loop goes on
		// after it starts; the gap is 3 or 4 seconds.
		Invoke("CharacterSound",Random.Range(3,5));
	}

	void GameStarted(){
		SM.SendMessage("PlayChineseBG");
		Invoke("CharacterSound",Random.Range(3,5));
	}

	IEnumerator CharacterAnim(){
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.2f;
		animation.Play("LookingCamera");
		// Waits the clip's length at normal speed plus one second, e.g. 4 seconds for a 3-second
		// clip.
		yield return new WaitForSeconds(animLength+1);
		animation["LookingCamera"].speed = -0.2f;
		// With a negative speed the clip plays backward, so its time is first moved to the end.
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

	void PlayerCollided(){
		animation.Play("LookingFront");
		Invoke("StopBGSound",0.3f);
	}

	void StopBGSound(){
			SM.SendMessage("StopVoice");		
	}


}
