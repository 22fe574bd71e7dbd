// Stand-in for HOTween's PlugColor: a colour as a tween's end value.
using UnityEngine;

namespace Holoville.HOTween.Plugins.Core
{
	public class PlugColor
	{
		internal readonly Color color;

		public PlugColor(Color endValue)
		{
			color = endValue;
		}
	}
}
