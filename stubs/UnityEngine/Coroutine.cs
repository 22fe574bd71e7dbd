// Stand-in for Unity's Coroutine: runs its routine up to each yield and waits for what it yields.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine : YieldInstruction
	{
		readonly IEnumerator routine;
		object waitingFor;
		double resumeAt;
		int lastFrame = -1;
		internal bool done;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		internal bool Ready
		{
			get
			{
				if (lastFrame == Engine.FrameCount)
					return false;
				if (waitingFor is WaitForSeconds)
					return Engine.Clock >= resumeAt - 0.0001;
				if (waitingFor is AsyncOperation)
					return ((AsyncOperation)waitingFor).isDone;
				if (waitingFor is Coroutine)
					return ((Coroutine)waitingFor).done;
				// Any other yield resumes on the next frame; in Unity, WaitForEndOfFrame resumes
				// later in the same frame.
				return true;
			}
		}

		internal void Step()
		{
			lastFrame = Engine.FrameCount;
			if (!routine.MoveNext())
			{
				done = true;
				return;
			}
			waitingFor = routine.Current;
			if (waitingFor is WaitForSeconds)
				resumeAt = Engine.Clock + ((WaitForSeconds)waitingFor).seconds;
		}
	}
}
