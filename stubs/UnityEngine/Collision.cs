// Stand-in for Unity's Collision: what the host says the object ran into.
namespace UnityEngine
{
	public class Collision
	{
		public Collision(Collider collider)
		{
			this.collider = collider;
		}

		public Collider collider { get; private set; }

		public GameObject gameObject { get { return collider.gameObject; } }
	}
}
