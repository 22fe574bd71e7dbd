// Stand-in for Unity's Time: a frame is 0.02 s of game time, scaled by timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }

		public static float fixedDeltaTime { get { return Engine.FrameTime; } }
	}
}
