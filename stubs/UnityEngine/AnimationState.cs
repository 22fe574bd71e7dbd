// Stand-in for Unity's AnimationState: one clip's time and speed.
namespace UnityEngine
{
	public class AnimationState
	{
		public float length { get; internal set; }

		public float speed = 1f;

		public float time;

		internal bool playing;
	}
}
