// Stand-in for Unity's engine: UnityEngine.GameObject, a named node of the scene holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;
		/// <summary>True for a loaded asset (prefab): not in the scene, its scripts do not run.</summary>
		internal bool _isAsset;
		/// <summary>True for blank missing art (a placeholder prefab, its copies, the children made in it): it holds what the code asks of it.</summary>
		internal bool _isPlaceholder;
		readonly Transform _transform;
		string _tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true, true) { }
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, bool activeSelf, bool register)
		{
			this.name = name;
			_activeSelf = activeSelf;
			_transform = new Transform();
			_transform._gameObject = this;
			_components.Add(_transform);
			if (register) PlayerLoop.Roots.Add(this);
			else _isAsset = true;
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }
		public bool isStatic { get; set; }
		/// <summary>Every object is in the one scene the Player runs.</summary>
		public UnityEngine.SceneManagement.Scene scene { get { return new UnityEngine.SceneManagement.Scene(); } }
		public string tag { get { return _tag; } set { _tag = value ?? "Untagged"; } }
		/// <summary>The Animation component, or null (Unity's old shortcut).</summary>
		public Animation animation { get { return GetComponent<Animation>(); } }
		public bool activeSelf { get { return _activeSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				if (_destroyed) return false;
				for (Transform t = _transform; t != null; t = t._parent)
				{
					GameObject go = t._gameObject;
					if (!go._activeSelf || go._isAsset) return false;
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (_activeSelf == value) return;
			bool was = activeInHierarchy;
			_activeSelf = value;
			PlayerLoop.ActiveChanged(this, was);
		}

		public bool CompareTag(string tag) { return _tag == tag; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (t != null && GetComponent(t) == null) AddComponent(t);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c._gameObject = this;
			_components.Add(c);
			PlayerLoop.Added(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in _components)
				if (!c._destroyed && type.IsInstanceOfType(c)) return c;
			// Unity gives null when no such component exists; a placeholder object instead adds
			// one of the asked concrete Component type and returns it, so later lookups find that
			// same one.
			return _isPlaceholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface ? AddComponent(type) : null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in _components)
				if (!c._destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
			return null;
		}
		public T[] GetComponents<T>() { return Cast<T>(GetComponents(typeof(T))); }
		public void GetComponents(Type type, List<Component> results) { results.Clear(); results.AddRange(GetComponents(type)); }
		public Component[] GetComponents(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (Component c in _components)
				if (!c._destroyed && type.IsInstanceOfType(c)) list.Add(c);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			Component[] all = GetComponentsInChildren(type, includeInactive);
			return all.Length > 0 ? all[0] : null;
		}
		public T[] GetComponentsInChildren<T>() { return Cast<T>(GetComponentsInChildren(typeof(T), false)); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Cast<T>(GetComponentsInChildren(typeof(T), includeInactive)); }
		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			Collect(this, type, includeInactive, list);
			return list.ToArray();
		}

		static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !go.activeInHierarchy && !go._isAsset) return;
			if (!includeInactive && !go._activeSelf) return;
			list.AddRange(go.GetComponents(type));
			foreach (Transform child in go._transform._children) Collect(child._gameObject, type, includeInactive, list);
		}

		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
		public Component GetComponentInParent(Type type)
		{
			Component[] all = GetComponentsInParent(type, false);
			return all.Length > 0 ? all[0] : null;
		}
		public T[] GetComponentsInParent<T>() { return Cast<T>(GetComponentsInParent(typeof(T), false)); }
		public T[] GetComponentsInParent<T>(bool includeInactive) { return Cast<T>(GetComponentsInParent(typeof(T), includeInactive)); }
		public Component[] GetComponentsInParent(Type type) { return GetComponentsInParent(type, false); }
		public Component[] GetComponentsInParent(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			for (Transform t = _transform; t != null; t = t._parent)
				if (includeInactive || t._gameObject.activeInHierarchy || t._gameObject._isAsset) list.AddRange(t._gameObject.GetComponents(type));
			return list.ToArray();
		}

		static T[] Cast<T>(Component[] items)
		{
			T[] result = new T[items.Length];
			for (int i = 0; i < items.Length; i++) result[i] = (T)(object)items[i];
			return result;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!PlayerLoop.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			for (Transform t = _transform; t != null; t = t._parent) any |= PlayerLoop.Send(t._gameObject, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			bool any = false;
			foreach (GameObject go in PlayerLoop.Subtree(this))
				if (go.activeInHierarchy) any |= PlayerLoop.Send(go, methodName, parameter);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		/// <summary>Finds an active object by name, or by path "a/b/c" from a root.</summary>
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			string path = name.StartsWith("/") ? name.Substring(1) : name;
			if (path.Contains("/"))
			{
				int slash = path.IndexOf('/');
				string rootName = path.Substring(0, slash);
				foreach (GameObject root in PlayerLoop.Roots)
				{
					if (root.name != rootName || !root.activeInHierarchy) continue;
					Transform t = root.transform.Find(path.Substring(slash + 1), false);
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			foreach (GameObject root in PlayerLoop.Roots.ToArray())
				foreach (GameObject go in PlayerLoop.Subtree(root))
					if (go.name == path && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined just matches nothing here, whereas Unity throws for a tag
			// missing from the project's tag list.
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject root in PlayerLoop.Roots.ToArray())
				foreach (GameObject go in PlayerLoop.Subtree(root))
					if (go._tag == tag && go.activeInHierarchy) list.Add(go);
			return list.ToArray();
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			// Unity gives the object a mesh, a renderer and a matching collider; here it holds
			// only its Transform, so physics queries, which look only at Colliders, never hit it.
			return new GameObject(type.ToString());
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public enum PrimitiveType
	{
		Sphere,
		Capsule,
		Cylinder,
		Cube,
		Plane,
		Quad
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
	}
}
