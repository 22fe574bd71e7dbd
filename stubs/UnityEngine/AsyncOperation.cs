// Stand-in for Unity's AsyncOperation: a scene load that is done on the next frame.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}
