// Stand-in for 2D Toolkit's tk2dSpriteAnimator: whether its sprite animation plays; starting it prints its name.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }

	public void Play()
	{
		Playing = true;
		Debug.Log("[fx] " + name);
	}

	public void Stop()
	{
		Playing = false;
	}
}
