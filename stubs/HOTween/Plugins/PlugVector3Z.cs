// Stand-in for HOTween's PlugVector3Z: tweens only the z axis of a Vector3.
namespace Holoville.HOTween.Plugins
{
	public class PlugVector3Z : PlugVector3Axis
	{
		public PlugVector3Z(float endValue) : base(2, endValue)
		{
		}
	}
}
