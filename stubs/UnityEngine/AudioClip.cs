// Stand-in for Unity's AudioClip: a named placeholder.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
