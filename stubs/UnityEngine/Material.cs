// Stand-in for Unity's Material: its colour, white at first.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
	}
}
