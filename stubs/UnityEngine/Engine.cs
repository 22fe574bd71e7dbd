// Stand-in for the Unity player's loop, the host's side: it runs frames, takes the input, loads scenes and delivers focus.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		internal class Invocation
		{
			public string method;
			public double due;
			public float rate;
		}

		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static double Clock;
		internal static int FrameCount;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string sceneToLoad;
		static AsyncOperation loading;

		public static void AddScene(string name, Action builder)
		{
			scenes[name] = builder;
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject go in Objects.ToArray())
				if (!go.transform.root.gameObject.persistent)
					Remove(go);
			Debug.Log("[scene] " + name);
			scenes[name]();
		}

		internal static AsyncOperation LoadSceneNextFrame(string name)
		{
			sceneToLoad = name;
			loading = new AsyncOperation();
			return loading;
		}

		public static string PrefsFile
		{
			set { PlayerPrefs.Open(value); }
		}

		public static void SetTouch(Vector2? position)
		{
			Input.touch = position;
		}

		public static void PressKey(KeyCode key)
		{
			Input.keyDown = key;
		}

		public static void Focus(bool focus)
		{
			foreach (GameObject go in Objects.ToArray())
				if (go.activeInHierarchy)
					Send(go, "OnApplicationFocus", focus);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
				RunFrame();
		}

		public static void RunFrame()
		{
			FrameCount++;
			// Every frame lasts exactly FrameTime times timeScale, unlike Unity, where frame times
			// vary.
			Time.deltaTime = FrameTime * Time.timeScale;
			Clock += Time.deltaTime;
			// A scene asked for by LoadLevelAsync loads all at once at the start of the next
			// frame, unlike Unity, which loads it in the background over several frames.
			if (sceneToLoad != null)
			{
				string name = sceneToLoad;
				sceneToLoad = null;
				LoadScene(name);
				loading.isDone = true;
			}
			foreach (MonoBehaviour mb in Behaviours(true))
				if (!mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, "Start");
				}
			// FixedUpdate runs exactly once per frame while time isn't paused, unlike Unity, which
			// may run it zero or several times in a frame to keep a fixed step.
			if (Time.timeScale > 0f)
				foreach (MonoBehaviour mb in Behaviours(true))
					if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
						Call(mb, "FixedUpdate");
			foreach (MonoBehaviour mb in Behaviours(true))
				if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
					Call(mb, "Update");
			foreach (MonoBehaviour mb in Behaviours(false))
				foreach (Invocation invocation in mb.invokes.ToArray())
					if (invocation.due <= Clock + 0.0001 && mb.invokes.Contains(invocation) && !mb.gameObject.destroyed)
					{
						if (invocation.rate < 0f)
							mb.invokes.Remove(invocation);
						else
							invocation.due += Math.Max(invocation.rate, FrameTime);
						if (Find(mb.GetType(), invocation.method) == null)
							Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + invocation.method + " couldn't be called.");
						Call(mb, invocation.method);
					}
			foreach (MonoBehaviour mb in Behaviours(true))
				foreach (Coroutine coroutine in mb.coroutines.ToArray())
					if (mb.coroutines.Contains(coroutine) && coroutine.Ready)
					{
						coroutine.Step();
						if (coroutine.done)
							mb.coroutines.Remove(coroutine);
					}
			foreach (GameObject go in Objects.ToArray())
				if (go.activeInHierarchy && go.GetComponent<Animation>() != null)
					go.GetComponent<Animation>().Advance(Time.deltaTime);
			Input.keyDown = KeyCode.None;
			foreach (Object obj in toDestroy.ToArray())
				Remove(obj);
			toDestroy.Clear();
		}

		public static void Reset()
		{
			foreach (GameObject go in Objects.ToArray())
				Remove(go);
			sceneToLoad = null;
			Time.timeScale = 1f;
			Clock = 0;
			Input.touch = null;
			Input.keyDown = KeyCode.None;
			AudioListener.volume = 1f;
		}

		static List<MonoBehaviour> Behaviours(bool activeOnly)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in Objects.ToArray())
				if (!activeOnly || go.activeInHierarchy)
					foreach (Component component in go.components.ToArray())
						if (component is MonoBehaviour)
							list.Add((MonoBehaviour)component);
			return list;
		}

		internal static void Destroy(Object obj)
		{
			toDestroy.Add(obj);
		}

		static void Remove(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component component = (Component)obj;
				Deactivate(component);
				if (component is MonoBehaviour)
					Call((MonoBehaviour)component, "OnDestroy");
				component.gameObject.components.Remove(component);
				obj.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform)
				Remove(child.gameObject);
			foreach (Component component in go.components.ToArray())
			{
				if (go.activeInHierarchy)
					Deactivate(component);
				if (component is MonoBehaviour && ((MonoBehaviour)component).awoken)
					Call((MonoBehaviour)component, "OnDestroy");
				component.destroyed = true;
			}
			go.transform.parent = null;
			go.destroyed = true;
			Objects.Remove(go);
		}

		internal static void Activate(Component component)
		{
			MonoBehaviour mb = component as MonoBehaviour;
			if (mb == null)
				return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (mb.enabled && !mb.destroyed)
				Call(mb, "OnEnable");
		}

		internal static void Deactivate(Component component)
		{
			MonoBehaviour mb = component as MonoBehaviour;
			if (mb == null)
				return;
			mb.coroutines.Clear();
			if (mb.enabled)
				Call(mb, "OnDisable");
		}

		internal static bool Send(GameObject go, string name, object value)
		{
			bool received = false;
			foreach (Component component in go.components.ToArray())
				if (component is MonoBehaviour && Find(component.GetType(), name) != null)
				{
					received = true;
					Call((MonoBehaviour)component, name, value);
				}
			return received;
		}

		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (methods.TryGetValue(key, out method))
				return method;
			for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (candidate.Name == name && candidate.GetParameters().Length <= 1)
						method = candidate;
			methods[key] = method;
			return method;
		}

		internal static object Call(MonoBehaviour mb, string name, object value = null, bool asCoroutine = true)
		{
			MethodInfo method = Find(mb.GetType(), name);
			if (method == null)
				return null;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = new object[parameters.Length];
			if (parameters.Length == 1)
			{
				Type type = parameters[0].ParameterType;
				if (value is IConvertible && !type.IsInstanceOfType(value))
					args[0] = Convert.ChangeType(value, type);
				else
					args[0] = value;
			}
			try
			{
				object result = method.Invoke(mb, args);
				if (result is IEnumerator && asCoroutine)
					return mb.StartCoroutine((IEnumerator)result);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.ToString());
				return null;
			}
		}
	}
}
