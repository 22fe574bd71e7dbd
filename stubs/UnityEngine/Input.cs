// Stand-in for Unity's Input: the touch and the key that the host sets.
namespace UnityEngine
{
	public static class Input
	{
		internal static Vector2? touch;
		internal static KeyCode keyDown;

		public static bool simulateMouseWithTouches;

		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			return new Touch { position = touch.Value };
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && keyDown == key;
		}
	}
}
