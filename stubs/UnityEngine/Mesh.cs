// Stand-in for Unity's Mesh: a named placeholder.
namespace UnityEngine
{
	public class Mesh : Object
	{
	}
}
