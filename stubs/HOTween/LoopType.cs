// Stand-in for HOTween's LoopType.
namespace Holoville.HOTween
{
	public enum LoopType
	{
		Restart,
		Yoyo,
		Incremental
	}
}
