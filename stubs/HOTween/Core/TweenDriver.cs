// Stand-in for HOTween's driver: a behaviour that moves every tween on each frame.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween.Core
{
	public class TweenDriver : MonoBehaviour
	{
		internal readonly List<Tween> tweens = new List<Tween>();

		internal Tween Add(Tween tween)
		{
			tweens.Add(tween);
			return tween;
		}

		void Update()
		{
			foreach (Tween tween in tweens.ToArray())
				if (tweens.Contains(tween) && tween.Update(Time.deltaTime))
					tweens.Remove(tween);
		}
	}
}
