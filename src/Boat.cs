/*
 * Boat checks two static flags every frame: when ShoudDestroyBoat is set it destroys itself,
 * otherwise when IsChinese is set it swaps its mesh for ChineseBoat.
 */
using UnityEngine;

public class Boat : MonoBehaviour
{
	public static bool ShoudDestroyBoat;
	public static bool IsChinese;

	public Mesh ChineseBoat;

	void Update()
	{
		if (ShoudDestroyBoat)
		{
			Destroy(gameObject);
		}
		else if (IsChinese)
		{
			GetComponent<MeshFilter>().mesh = ChineseBoat;
		}
	}
}
