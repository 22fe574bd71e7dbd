// Stand-in for HOTween's single-axis plug-ins: the common part, one axis of a Vector3 and its end value.
namespace Holoville.HOTween.Plugins
{
	public abstract class PlugVector3Axis
	{
		internal readonly int axis;
		internal readonly float value;

		protected PlugVector3Axis(int axis, float value)
		{
			this.axis = axis;
			this.value = value;
		}
	}
}
