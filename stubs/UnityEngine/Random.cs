// Stand-in for Unity's Random: the int form excludes its max, the float form includes it.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
