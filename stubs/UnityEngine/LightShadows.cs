// Stand-in for Unity's LightShadows.
namespace UnityEngine
{
	public enum LightShadows
	{
		None,
		Hard,
		Soft
	}
}
