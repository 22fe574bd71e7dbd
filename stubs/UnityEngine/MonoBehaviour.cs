// Stand-in for Unity's MonoBehaviour: Invoke, InvokeRepeating and coroutines, counted in scaled time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Engine.Invocation> invokes = new List<Engine.Invocation>();
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Engine.Invocation { method = methodName, due = Engine.Clock + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			invokes.Clear();
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.method == methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return invokes.Exists(i => i.method == methodName);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			// A method that isn't found gives a null routine and is reported as an inactive
			// object, unlike Unity, which reports that the named coroutine couldn't be started.
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName, null, false));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null || !gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine(routine);
			coroutine.Step();
			if (!coroutine.done)
				coroutines.Add(coroutine);
			return coroutine;
		}
	}
}
