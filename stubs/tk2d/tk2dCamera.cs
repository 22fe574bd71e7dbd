// Stand-in for 2D Toolkit's tk2dCamera: the HUD camera, reachable as Instance once awake.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
	public static tk2dCamera Instance;

	void Awake()
	{
		Instance = this;
	}
}
