// Stand-in for 2D Toolkit's tk2dSlicedSprite: nothing is drawn; its size and colour are kept.
using UnityEngine;

public class tk2dSlicedSprite : MonoBehaviour
{
	public Color color { get; set; } = Color.white;

	public Vector2 dimensions { get; set; }
}
