// Stand-in for Unity's Light: nothing is lit, the settings are kept.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public Color color = Color.white;

		public float intensity = 1f;

		public LightShadows shadows = LightShadows.Soft;
	}
}
