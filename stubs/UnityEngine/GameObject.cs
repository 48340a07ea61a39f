// Stand-in for Unity's UnityEngine.GameObject: a named object holding components (its Transform
// first), with layer, tag, active state, component look-up and messages by method name.
// A blank placeholder object (see Engine.cs) answers GetComponent<T>() by adding a blank T.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool inScene;      // false for a prefab asset (from Resources.Load)
		internal bool placeholder;  // made for missing content: answers GetComponent by adding
		internal bool keepOnLoad;
		Transform m_transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			m_transform = new Transform();
			m_transform.m_go = this;
			components.Add(m_transform);
			if (inScene) Engine.Register(this);
		}

		public Transform transform => m_transform;
		public GameObject gameObject => this;
		/// <summary>
		/// This stub keeps any int as the layer, where Unity accepts only layers 0 to 31.
		/// </summary>
		public int layer { get; set; }
		/// <summary>
		/// This stub takes any string as a tag, unlike Unity, which throws when the tag is not
		/// defined in its tag manager.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool activeSelf => activeSelfFlag;
		public bool activeInHierarchy => activeSelfFlag && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => Engine.SetActive(this, value);

		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) => Engine.AddComponent(this, type);

		Component Find(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		// A placeholder adds what it is asked for, where that is a concrete component type.
		Component FindOrAdd(Type type)
		{
			Component c = Find(type);
			if (c == null && placeholder && Engine.CanAdd(type)) c = Engine.AddComponent(this, type, true);
			return c;
		}

		public T GetComponent<T>() where T : class => FindOrAdd(typeof(T)) as T;
		public Component GetComponent(Type type) => FindOrAdd(type);
		public T[] GetComponents<T>() where T : class
		{
			List<T> r = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T t) r.Add(t);
			return r.ToArray();
		}
		public T GetComponentInChildren<T>() where T : class
		{
			T[] all = GetComponentsInChildren<T>(false);
			if (all.Length == 0 && placeholder) return GetComponent<T>();
			return all.Length > 0 ? all[0] : null;
		}
		public T[] GetComponentsInChildren<T>() where T : class => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
		{
			List<T> r = new List<T>();
			Collect(r, includeInactive);
			return r.ToArray();
		}
		void Collect<T>(List<T> r, bool includeInactive) where T : class
		{
			if (!includeInactive && !activeInHierarchy) return;
			r.AddRange(GetComponents<T>());
			foreach (Transform c in m_transform) c.gameObject.Collect(r, includeInactive);
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Engine.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
		bool Broadcast(string methodName, object parameter)
		{
			if (!activeInHierarchy) return false;
			bool any = Engine.Send(this, methodName, parameter);
			foreach (Transform c in m_transform) any |= c.gameObject.Broadcast(methodName, parameter);
			return any;
		}

		// Unity: an active object by name, or by path from a root ("a/b/c", "/a/b").
		public static GameObject Find(string name) => Engine.Find(name);
	}
}
