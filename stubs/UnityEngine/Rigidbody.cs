// Stand-in for Unity's Rigidbody: its position and rotation are its transform's.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}
	}
}
