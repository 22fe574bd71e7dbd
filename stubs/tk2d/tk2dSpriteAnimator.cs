// Stand-in for 2D Toolkit's tk2dSpriteAnimator: whether its sprite animation plays.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }

	public void Play()
	{
		Playing = true;
	}

	public void Stop()
	{
		Playing = false;
	}
}
