// Stand-in for HOTween's PlugVector3X: tweens only the x axis of a Vector3.
namespace Holoville.HOTween.Plugins
{
	public class PlugVector3X : PlugVector3Axis
	{
		public PlugVector3X(float endValue) : base(0, endValue)
		{
		}
	}
}
