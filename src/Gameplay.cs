/*
 * Camera-side scene controller: Start clears the static started flag and starts in-app purchases
 * at most once. The other methods are message targets that show scenery, copy the water colour
 * onto the waves, remove tutorial objects, or switch on an effect and play its animation.
 */
using UnityEngine;

public class Gameplay : MonoBehaviour
{
	public static bool IsGameStarted;

	public GameObject Player;

	public Material WaterBaseMaterial;
	public Material SideFieldMaterial;
	public Material WavesMaterial;

	public Light L2RLight;
	public Light L2RLightAngle;
	public Light R2LLightAngle;

	public Mesh[] CrowdBasesSpecial;

	public GameObject Snow;
	public GameObject Greenery;
	public GameObject Sand;
	public GameObject CameraFlash;
	public GameObject BamboAnim;
	public GameObject PoopAnim;
	public GameObject[] TutObjects;

	void Start()
	{
		IsGameStarted = false;
		// isInited survives scene reloads, so init runs only while it is still false.
		if (!inAppPurchases.isInited)
		{
			inAppPurchases.init();
		}
	}

	void ShowSnow()
	{
		Snow.SetActive(true);
	}

	void ShowGreenery()
	{
		Greenery.SetActive(true);
	}

	void ShowSand()
	{
		Sand.SetActive(true);
	}

	void ChangeWavesColor()
	{
		WavesMaterial.color = WaterBaseMaterial.color;
	}

	void CameraFlashAnim()
	{
		PlayEffect(CameraFlash);
	}

	void ShowBamboAnim()
	{
		PlayEffect(BamboAnim);
	}

	void PlayPoopAnim()
	{
		PlayEffect(PoopAnim);
	}

	void PlayEffect(GameObject effect)
	{
		effect.SetActive(true);
		// Needs an Animation with a default clip on the effect; Scenes adds one clip named after
		// each effect.
		effect.animation.Play();
	}

	void RemoveTutObjects()
	{
		foreach (GameObject tutObject in TutObjects)
		{
			// Destroys every tutorial object; an array with null entries, or one called twice,
			// hands Destroy null.
			Destroy(tutObject);
		}
	}
}
