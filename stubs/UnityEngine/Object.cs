// Stand-in for Unity's engine: UnityEngine.Object, the base of every engine object.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextInstanceId;
		readonly int _instanceId = System.Threading.Interlocked.Increment(ref s_nextInstanceId);
		string _name = string.Empty;
		internal bool _destroyed;

		public virtual string name { get { return _name; } set { _name = value ?? string.Empty; } }
		public HideFlags hideFlags { get; set; }

		public int GetInstanceID() { return _instanceId; }

		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, null, true, position, rotation); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Cloner.Clone(original, parent, true, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }

		/// <summary>Destroys the object at the end of the frame (or after t seconds of game time).</summary>
		public static void Destroy(Object obj, float t) { PlayerLoop.Destroy(obj, t); }
		public static void Destroy(Object obj) { PlayerLoop.Destroy(obj, 0f); }
		/// <summary>Unity's older name for Destroy.</summary>
		public static void DestroyObject(Object obj) { Destroy(obj); }
		public static void DestroyImmediate(Object obj) { PlayerLoop.DestroyNow(obj); }
		/// <summary>
		/// allowDestroyingAssets is ignored, while Unity refuses to destroy assets unless it is
		/// true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { PlayerLoop.DestroyNow(obj); }
		/// <summary>
		/// The body is empty, while Unity moves the target into a scene that survives scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject root in PlayerLoop.Roots)
			{
				if (!root.activeInHierarchy) continue;
				// Only root objects are returned for GameObject or Object, while Unity also
				// returns active children and, for Object, assets.
				if (type == typeof(GameObject) || type == typeof(Object)) { found.Add(root); continue; }
				foreach (Component c in root.GetComponentsInChildren(type, false))
					if (!(c is Behaviour b) || b.enabled) found.Add(c);
			}
			return found.ToArray();
		}

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o._destroyed; }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }
		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object other) { return other is Object o ? this == o : (other == null && IsNull(this)); }
		public override int GetHashCode() { return _instanceId; }
		public override string ToString() { return IsNull(this) ? "null" : name + " (" + GetType().FullName + ")"; }

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
	}

	[Flags]
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1,
		HideInInspector = 2,
		DontSaveInEditor = 4,
		NotEditable = 8,
		DontSaveInBuild = 16,
		DontUnloadUnusedAsset = 32,
		DontSave = 52,
		HideAndDontSave = 61
	}

	/// <summary>Copies objects for Instantiate: a GameObject with its children and components, references inside the copy pointed at the copy.</summary>
	static class Cloner
	{
		internal static Object Clone(Object original, Transform parent, bool setWorld, Vector3 position, Quaternion rotation)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				// Reference fields, such as a Material's property dictionary, are shared with the
				// original, while Unity gives the copy its own.
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(source, map);
			root.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
			if (parent != null) root.transform.SetParent(parent, false);
			if (setWorld)
			{
				root.transform.position = position;
				root.transform.rotation = rotation;
			}
			PlayerLoop.Register(root);
			return original is GameObject ? root : map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, source._activeSelf, false);
			map[source] = go;
			go._isPlaceholder = source._isPlaceholder;
			go.layer = source.layer;
			go.tag = source.tag;
			Transform st = source.transform, dt = go.transform;
			map[st] = dt;
			dt._localPosition = st._localPosition;
			dt._localRotation = st._localRotation;
			dt._localScale = st._localScale;
			foreach (Component c in source._components)
			{
				if (c is Transform) continue;
				// Every field is copied as it stands, while Unity's Instantiate copies only
				// serialized fields and leaves the rest at their defaults.
				Component copy = (Component)c.ShallowCopy();
				copy.ResetEngineState(go);
				go._components.Add(copy);
				map[c] = copy;
			}
			for (int i = 0; i < st.childCount; i++)
			{
				GameObject child = CopyTree(st.GetChild(i).gameObject, map);
				child.transform.SetParentRaw(dt);
			}
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only fields typed as an Object are redirected, so arrays and lists keep
					// pointing at the originals, while Unity remaps those too.
					if (!typeof(Object).IsAssignableFrom(f.FieldType)) continue;
					Object v = f.GetValue(c) as Object;
					if (!ReferenceEquals(v, null) && map.TryGetValue(v, out Object mapped)) f.SetValue(c, mapped);
				}
			}
		}
	}
}
