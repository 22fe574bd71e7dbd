// Stand-in for Unity's Renderer: nothing is drawn, the flag and the material are kept.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material shownMaterial;

		public bool enabled = true;

		public Material material
		{
			get { return shownMaterial ?? (shownMaterial = new Material { name = name }); }
			set { shownMaterial = value; }
		}
	}
}
