// Stand-in for Unity's Camera: Camera.main and screen points turned into rays.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
					if (go.activeInHierarchy && go.CompareTag("MainCamera") && go.GetComponent<Camera>() != null && go.GetComponent<Camera>().enabled)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(position, new Vector3(0f, 0f, 1f));
		}
	}
}
