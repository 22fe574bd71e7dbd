// Stand-in for 2D Toolkit's tk2dTextMesh: what is shown is the text last committed.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text { get; set; } = string.Empty;

	public Color color { get; set; } = Color.white;

	public string shownText { get; private set; } = string.Empty;

	public void Commit()
	{
		shownText = text;
	}
}
