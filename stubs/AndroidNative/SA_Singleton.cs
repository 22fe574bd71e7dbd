// Stand-in for the Android native plug-in's SA_Singleton: one object, made on first use and kept across scene loads.
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T singleton;

	public static T instance
	{
		get
		{
			if (singleton == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				singleton = go.AddComponent<T>();
			}
			return singleton;
		}
	}

	public static T Instance
	{
		get { return instance; }
	}
}
