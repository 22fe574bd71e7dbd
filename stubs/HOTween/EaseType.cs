// Stand-in for HOTween's EaseType: the curves that the scripts use.
namespace Holoville.HOTween
{
	public enum EaseType
	{
		Linear,
		EaseInSine,
		EaseOutSine,
		EaseInCirc,
		EaseOutCirc,
		EaseInOutCirc,
		EaseOutElastic
	}
}
