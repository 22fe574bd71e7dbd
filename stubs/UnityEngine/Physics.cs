// Stand-in for Unity's Physics: a ray hits the first active box whose rectangle, in x and y, holds its origin.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in Engine.Objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !go.activeInHierarchy)
					continue;
				Vector3 center = go.transform.position;
				if (System.Math.Abs(ray.origin.x - center.x) <= box.size.x / 2f && System.Math.Abs(ray.origin.y - center.y) <= box.size.y / 2f)
				{
					hitInfo.collider = box;
					return true;
				}
			}
			return false;
		}
	}
}
