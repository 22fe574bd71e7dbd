/*
 * Sets up a green field scene for this character with white lights, and starts its music and idle
 * sounds once the game begins. CharacterAnim is a light show of about 7.8 seconds. It cycles the
 * right-to-left angled light through fixed colors every half second, plays the look clip forward
 * and then backward with a scream in the middle, and ends with the light back at the white that
 * Start sets. IsAnimPlaying stays true the whole time, so CharacterSound holds back idle clips
 * until the show ends and ScheduleNextAnim is sent.
 */
using UnityEngine;
using System.Collections;

public class Pelvis_Stressllie : MonoBehaviour {

    public AudioClip Idle1, Idle2, Look, Crash, CrowdPass, RockstarScream;
    bool IsAnimPlaying = false;
    Gameplay gp;
    SoundManager SM;

    void Start()
    {
        GameConstant.IsSpecialcharacter = false;
        Boat.ShoudDestroyBoat = true;

        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
        gp.SendMessage("ShowGreenery");
        gp.WaterBaseMaterial.color = new Color32(0, 231, 106, 255);
        // The side fields get a green tint to match the water.
        gp.SideFieldMaterial.color = new Color32(23, 163, 82, 255);
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(255, 255, 255, 255);
        gp.L2RLight.intensity = 0.4f;
        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
        gp.L2RLightAngle.intensity = 0.3f;
        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
        gp.R2LLightAngle.intensity = 0.55f;
        SM.PlayerCamLookSound = Look;
		animation.Play ("LookingFront");
    }

    void CharacterSound()
    {
        if (!IsAnimPlaying && !Player.IsGameOver)
        {
            // Returns 1 or 2, so each of the two idle clips has an even chance.
            if (Random.Range(1, 3) < 2)
            {
                SM.SendMessage("PlayCharSound", Idle1);
            }
            else
            {
                SM.SendMessage("PlayCharSound", Idle2);
            }

        }
        // The loop reschedules itself every time, with a 3 or 4 second gap.
        Invoke("CharacterSound", Random.Range(3, 5));
    }

    void GameStarted()
    {
        SM.SendMessage("playJnnyChfPsycRckstrClbBG");
        Invoke("CharacterSound", Random.Range(3, 5));
    }

    IEnumerator CharacterAnim()
    {
		SM.SendMessage("PlayCameraLookSound",0.8f);
        IsAnimPlaying = true;
        // The length is taken here only to set the start point for the backward play below.
        float animLength = animation["LookingCamera"].length;
		gp.R2LLightAngle.color = new Color32(255,0,0,255);
		// Seven half-second color steps run here, so the scream starts 3.5 seconds in.
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(0,255,0,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(0,0,255,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(0,255,255,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(255,255,0,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(255,125,25,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(0,255,125,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(125,0,255,255);
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		// The scream goes through PlayCharSound, the same path the idle clips use.
		SM.SendMessage("PlayCharSound",RockstarScream);
		yield return new WaitForSeconds(0.5f);
		animation["LookingCamera"].speed = -0.6f;
		// The speed is negative, so the clip is set to its end and then plays backward toward its
		// start.
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		gp.R2LLightAngle.color = new Color32(125,255,255,255);
		yield return new WaitForSeconds(0.5f);
		// After one second of forward and backward play, the character faces front again while the
		// colors keep cycling.
		animation.Play("LookingFront");
		gp.R2LLightAngle.color = new Color32(255,125,0,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(0,125,125,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(255,255,0,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(125,0,0,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(255,255,0,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(125,125,125,255);
		yield return new WaitForSeconds(0.5f);
		gp.R2LLightAngle.color = new Color32(255,125,0,255);
		// The last step is 0.3 seconds instead of 0.5. The total comes to 3.5 + 1.0 + 3.0 + 0.3 =
		// 7.8 seconds.
		yield return new WaitForSeconds(0.3f);
		// Ends on white, the value Start gives this light, so the scene looks as it did before the
		// show.
		gp.R2LLightAngle.color = new Color32(255,255,255,255);

		// Sound and scheduling come back only after the light has been restored.
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
    }

    void PlayerCollided()
    {		
		// The clips are left as they are, so a light show already running plays on until it ends.
		Invoke("StopBGSound", 0.3f);
    }

	void StopBGSound(){
		SM.SendMessage("StopVoice");
	}
}
