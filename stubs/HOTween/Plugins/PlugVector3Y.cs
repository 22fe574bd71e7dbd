// Stand-in for HOTween's PlugVector3Y: tweens only the y axis of a Vector3.
namespace Holoville.HOTween.Plugins
{
	public class PlugVector3Y : PlugVector3Axis
	{
		public PlugVector3Y(float endValue) : base(1, endValue)
		{
		}
	}
}
