// Stand-in for 2D Toolkit's tk2dSprite: nothing is drawn; its colour and the name of the sprite shown are kept.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color { get; set; } = Color.white;

	public string spriteName { get; private set; }

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}
