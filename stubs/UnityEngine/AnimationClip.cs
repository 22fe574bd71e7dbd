// Stand-in for Unity's AnimationClip: a named placeholder with a length.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get; set; }
	}
}
