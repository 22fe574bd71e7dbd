// Stand-in for Unity's Application: scene loads and opened addresses.
namespace UnityEngine
{
	public static class Application
	{
		public static AsyncOperation LoadLevelAsync(string name)
		{
			return Engine.LoadSceneNextFrame(name);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("[open] " + url);
		}
	}
}
