// Stand-in for HOTween's tween: moves its properties over its duration with its ease, loops and delay, then sends OnComplete.
using System;
using UnityEngine;

namespace Holoville.HOTween.Core
{
	public class Tween
	{
		internal readonly object target;
		internal readonly string id;
		internal bool backwards;
		readonly float duration;
		readonly TweenParms parms;
		readonly bool isFrom;
		float delayLeft, position;
		bool begun;

		internal Tween(object target, float duration, TweenParms parms, bool isFrom)
		{
			this.target = target;
			this.duration = Math.Max(duration, 0.0001f);
			this.parms = parms;
			this.isFrom = isFrom;
			id = parms.id;
			delayLeft = parms.delay;
			if (isFrom)
				Begin();
		}

		void Begin()
		{
			begun = true;
			foreach (TweenProperty property in parms.properties)
			{
				property.Begin(target);
				if (isFrom)
				{
					property.Reverse();
					property.Apply(target, 0f);
				}
			}
		}

		internal bool Update(float deltaTime)
		{
			if (target is UnityEngine.Object && (UnityEngine.Object)target == null)
				return true;
			if (!begun)
			{
				delayLeft -= deltaTime;
				if (delayLeft > 0f)
					return false;
				deltaTime = -delayLeft;
				Begin();
			}
			float end = duration * parms.loops;
			position = backwards ? Math.Max(0f, position - deltaTime) : position + deltaTime;
			bool complete = !backwards && parms.loops >= 0 && position >= end;
			if (complete)
				position = end;
			int loop = Math.Min((int)(position / duration), complete ? parms.loops - 1 : int.MaxValue);
			float part = (position - loop * duration) / duration;
			float t;
			if (parms.loopType == LoopType.Yoyo && loop % 2 == 1)
				t = Ease(parms.ease, 1f - part);
			else if (parms.loopType == LoopType.Incremental)
				t = loop + Ease(parms.ease, part);
			else
				t = Ease(parms.ease, part);
			foreach (TweenProperty property in parms.properties)
				property.Apply(target, t);
			if (!complete)
				return false;
			if (parms.completeTarget != null)
				parms.completeTarget.SendMessage(parms.completeMethod);
			return id == null;
		}

		static float Ease(EaseType ease, float t)
		{
			switch (ease)
			{
				case EaseType.EaseInSine:
					return 1f - (float)Math.Cos(t * Math.PI / 2);
				case EaseType.EaseOutSine:
					return (float)Math.Sin(t * Math.PI / 2);
				case EaseType.EaseInCirc:
					return 1f - (float)Math.Sqrt(1 - t * t);
				case EaseType.EaseOutCirc:
					return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
				case EaseType.EaseInOutCirc:
					return t < 0.5f ? (1f - (float)Math.Sqrt(1 - 4 * t * t)) / 2f : ((float)Math.Sqrt(1 - (2 - 2 * t) * (2 - 2 * t)) + 1f) / 2f;
				case EaseType.EaseOutElastic:
					return t <= 0f || t >= 1f ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
				default:
					// Any other ease type moves linearly here, while HOTween gives each ease type
					// its own curve.
					return t;
			}
		}
	}
}
