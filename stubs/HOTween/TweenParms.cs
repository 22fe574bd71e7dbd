// Stand-in for HOTween's TweenParms: what a tween changes, and how.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
	public class TweenParms
	{
		internal readonly List<Core.TweenProperty> properties = new List<Core.TweenProperty>();
		internal EaseType ease = EaseType.EaseOutSine;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal float delay;
		internal GameObject completeTarget;
		internal string completeMethod;
		internal string id;

		public TweenParms Prop(string propName, object endVal)
		{
			return Prop(propName, endVal, false);
		}

		public TweenParms Prop(string propName, object endVal, bool isRelative)
		{
			properties.Add(new Core.TweenProperty(propName, endVal, isRelative));
			return this;
		}

		public TweenParms Ease(EaseType easeType)
		{
			ease = easeType;
			return this;
		}

		public TweenParms Loops(int loops, LoopType loopType)
		{
			this.loops = loops;
			this.loopType = loopType;
			return this;
		}

		public TweenParms Delay(float delay)
		{
			this.delay = delay;
			return this;
		}

		public TweenParms OnComplete(GameObject sendMessageTarget, string methodName)
		{
			completeTarget = sendMessageTarget;
			completeMethod = methodName;
			return this;
		}

		public TweenParms Id(string id)
		{
			this.id = id;
			return this;
		}
	}
}
