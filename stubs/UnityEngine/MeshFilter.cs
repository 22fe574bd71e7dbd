// Stand-in for Unity's MeshFilter: which mesh the object shows.
namespace UnityEngine
{
	public class MeshFilter : Component
	{
		public Mesh mesh;
	}
}
