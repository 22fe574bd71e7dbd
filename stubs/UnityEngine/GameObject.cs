// Stand-in for Unity's GameObject: components, the active flag, tags and messages by name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		bool isActive = true;

		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			Engine.Objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public bool activeSelf { get { return isActive; } }

		public bool activeInHierarchy
		{
			get { return isActive && !destroyed && (transform == null || transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
				Engine.Activate(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy)
				return null;
			T found = GetComponent<T>();
			foreach (Transform child in transform)
				if (found == null)
					found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public void SetActive(bool value)
		{
			if (isActive == value)
				return;
			List<GameObject> changed = new List<GameObject>();
			Collect(changed, !value);
			isActive = value;
			foreach (GameObject go in changed)
				if (go.activeInHierarchy == value)
					foreach (Component component in go.components.ToArray())
						if (value)
							Engine.Activate(component);
						else
							Engine.Deactivate(component);
		}

		void Collect(List<GameObject> list, bool active)
		{
			if (activeInHierarchy != active)
				return;
			list.Add(this);
			foreach (Transform child in transform)
				child.gameObject.Collect(list, active);
		}

		/// <summary>
		/// Any string is compared as given, unlike Unity, which rejects a tag that isn't defined in
		/// the project.
		/// </summary>
		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy || !Engine.Send(this, methodName, value))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			Engine.Send(this, methodName, value);
			foreach (Transform child in transform)
				child.gameObject.BroadcastMessage(methodName, value);
		}
	}
}
