/*
 * Sound message target. Each call picks a clip field and plays it on one of three sources: music
 * loops on Music, character clips play on Voice and short sounds play as one-shots on Effects.
 * Every frame it sets the global listener volume from the saved sound setting, so muting covers
 * all sources at once.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioClip PlayerCamLookSound;
	public AudioClip CrowdCheer;
	public AudioClip CrashMain;
	public AudioClip StuntPopup;
	public AudioClip AfterStunt;
	public AudioClip CrcAntPgFreBG;
	public AudioClip SportsBG;
	public AudioClip BunnieEggPoopudBG;
	public AudioClip ChineseBG;
	public AudioClip OlliRoyalKingBG;
	public AudioClip JnnyChfPsycRckstrClbBG;
	public AudioClip RamboIdle;
	public AudioClip RobogrindBG;
	public AudioClip ZmSkltonScrmrSkatnMumyScarBG;

	public AudioSource Music;
	public AudioSource Voice;
	public AudioSource Effects;

	void Update()
	{
		AudioListener.volume = GameConstant.IsSoundEnabled ? 1f : 0f;
	}

	void PlayCharSound(AudioClip clip)
	{
		// Setting a new clip replaces any voice still playing.
		Voice.clip = clip;
		Voice.Play();
	}

	void StopVoice()
	{
		Voice.Stop();
	}

	void PlayCameraLookSound(float volume)
	{
		// PlayOneShot layers over sounds already playing on Effects instead of cutting them off.
		Effects.PlayOneShot(PlayerCamLookSound, volume);
	}

	void PlayMusic(AudioClip clip)
	{
		// A new track replaces the current one and loops until another PlayMusic call.
		Music.clip = clip;
		Music.loop = true;
		Music.Play();
	}

	void playCrcAntPgFreBG()
	{
		PlayMusic(CrcAntPgFreBG);
	}

	void playSportsBG()
	{
		PlayMusic(SportsBG);
	}

	void playBunnieEggPoopudBG()
	{
		PlayMusic(BunnieEggPoopudBG);
	}

	void PlayChineseBG()
	{
		PlayMusic(ChineseBG);
	}

	void playOlliRoyalKingBG()
	{
		PlayMusic(OlliRoyalKingBG);
	}

	void playJnnyChfPsycRckstrClbBG()
	{
		PlayMusic(JnnyChfPsycRckstrClbBG);
	}

	void PlayRamboIdle()
	{
		PlayMusic(RamboIdle);
	}

	void playRobogrindBG()
	{
		PlayMusic(RobogrindBG);
	}

	void playZmSkltonScrmrSkatnMumyScarBG()
	{
		PlayMusic(ZmSkltonScrmrSkatnMumyScarBG);
	}

	void PlayCrossedMilestoneSound()
	{
		Effects.PlayOneShot(CrowdCheer);
	}

	void PlayStuntPopupSound()
	{
		Effects.PlayOneShot(StuntPopup);
	}

	void PlayAfterStuntSound()
	{
		Effects.PlayOneShot(AfterStunt);
	}

	void PlayCrashSound()
	{
		Effects.PlayOneShot(CrashMain);
	}
}
