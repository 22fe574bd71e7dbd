// Stand-in for HOTween's entry point: tweens are made here and run by a driver object kept across scene loads.
using UnityEngine;

namespace Holoville.HOTween
{
	public static class HOTween
	{
		static Core.TweenDriver driver;

		public static void Init()
		{
			if (driver != null)
				return;
			GameObject go = new GameObject("HOTween");
			Object.DontDestroyOnLoad(go);
			driver = go.AddComponent<Core.TweenDriver>();
		}

		public static Core.Tween To(object target, float duration, TweenParms parms)
		{
			Init();
			return driver.Add(new Core.Tween(target, duration, parms, false));
		}

		public static Core.Tween From(object target, float duration, TweenParms parms)
		{
			Init();
			return driver.Add(new Core.Tween(target, duration, parms, true));
		}

		public static int Kill(object target)
		{
			return driver == null ? 0 : driver.tweens.RemoveAll(t => t.target == target);
		}

		public static int PlayBackwards(string id)
		{
			int count = 0;
			if (driver != null)
				foreach (Core.Tween tween in driver.tweens)
					if (tween.id == id)
					{
						tween.backwards = true;
						count++;
					}
			return count;
		}
	}
}
