/*
 * On every enable, the store shows the characters page if ShouldOpenChars was set beforehand,
 * otherwise the deals page, and then clears the flag.
 */
using UnityEngine;

public class StoreSelect : MonoBehaviour
{
	public static bool ShouldOpenChars;

	public GameObject CharactersPage;
	public GameObject DealsPage;

	void OnEnable()
	{
		CharactersPage.SetActive(ShouldOpenChars);
		DealsPage.SetActive(!ShouldOpenChars);
		ShouldOpenChars = false;
	}

	void OpencloseStore()
	{
		// This hides the parent store camera object, not just this screen.
		transform.parent.gameObject.SetActive(false);
		tk2dCamera.Instance.SendMessage("CloseStore");
	}
}
