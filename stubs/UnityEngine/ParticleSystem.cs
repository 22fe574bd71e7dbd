// Stand-in for Unity's ParticleSystem: playing prints the effect's name.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public void Play()
		{
			Debug.Log("[fx] " + name);
		}
	}
}
