// Stand-in for Unity's engine: the frame loop that calls the scripts' messages, coroutines and Invoke timers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Player")]
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("Plugins")]

namespace UnityEngine
{
	/// <summary>Everything one running scene holds: objects, scripts, timers and the clock.</summary>
	internal sealed class SceneWorld
	{
		internal readonly List<GameObject> Roots = new List<GameObject>();
		internal readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
		internal readonly List<Coroutine> Coroutines = new List<Coroutine>();
		internal readonly List<Invocation> Invokes = new List<Invocation>();
		internal readonly List<KeyValuePair<Object, float>> PendingDestroy = new List<KeyValuePair<Object, float>>();
		internal float time, deltaTime, unscaledTime, unscaledDeltaTime, timeScale = 1f, fixedDeltaTime = 0.02f;
		internal int frameCount;
		internal bool QuitRequested;
		internal readonly InputState Input = new InputState();
		internal readonly GuiState Gui = new GuiState();
	}

	internal sealed class Invocation
	{
		internal MonoBehaviour Owner;
		internal string Method;
		internal float At;
		internal float Repeat;
	}

	/// <summary>The frame loop the Player drives: Start, Update, coroutines, Invoke, LateUpdate, OnGUI, end of frame, destroys.</summary>
	internal static class PlayerLoop
	{
		static readonly SceneWorld s_world = new SceneWorld();
		[ThreadStatic] static SceneWorld t_world;
		static readonly Dictionary<Tuple<Type, string, bool>, MethodInfo> s_methods = new Dictionary<Tuple<Type, string, bool>, MethodInfo>();

		/// <summary>The scene of this thread if Isolate() set one, else the one shared scene.</summary>
		internal static SceneWorld World { get { return t_world ?? s_world; } }
		internal static List<GameObject> Roots { get { return World.Roots; } }
		internal static bool QuitRequested { get { return World.QuitRequested; } set { World.QuitRequested = value; } }

		/// <summary>Gives the calling thread a fresh scene until the returned handle is disposed (for tests).</summary>
		internal static IDisposable Isolate()
		{
			SceneWorld previous = t_world;
			t_world = new SceneWorld();
			return new Restore(() => t_world = previous);
		}

		sealed class Restore : IDisposable
		{
			readonly Action _action;
			internal Restore(Action action) { _action = action; }
			public void Dispose() { _action(); }
		}

		// ---- frame ----

		/// <summary>Runs one frame of dt seconds.</summary>
		internal static void Step(float dt)
		{
			SceneWorld w = World;
			w.frameCount++;
			w.unscaledDeltaTime = dt;
			w.unscaledTime += dt;
			w.deltaTime = dt * w.timeScale;
			w.time += w.deltaTime;
			w.Input.BeginFrame(w.frameCount);

			foreach (MonoBehaviour mb in w.Behaviours.ToArray())
			{
				if (!mb._live || mb._started) continue;
				mb._started = true;
				if (Invoke(mb, "Start", null) is IEnumerator routine) StartCoroutine(mb, routine, null);
			}
			if (w.frameCount == 1)
			{
				// The program has just started and holds the focus.
				Each(w, "OnApplicationFocus", true);
				Each(w, "OnApplicationPause", false);
			}
			// This loop has no FixedUpdate pass, so a script's FixedUpdate is never called here;
			// Unity calls FixedUpdate in steps of fixedDeltaTime before Update.
			Each(w, "Update");
			RunCoroutines(w, false);
			RunInvokes(w);
			Each(w, "LateUpdate");
			w.Gui.BeginFrame();
			Each(w, "OnGUI");
			RunCoroutines(w, true);
			RunDestroys(w);
		}

		/// <summary>Ends the program: OnApplicationQuit on every running script, then every object is destroyed.</summary>
		internal static void Shutdown()
		{
			SceneWorld w = World;
			foreach (MonoBehaviour mb in w.Behaviours.ToArray())
				if (mb._awoken && mb.gameObject.activeInHierarchy) Invoke(mb, "OnApplicationQuit", null);
			foreach (GameObject root in w.Roots.ToArray()) DestroyNow(root);
			PlayerPrefs.SaveOnQuit();
		}

		static void Each(SceneWorld w, string message, object argument = null)
		{
			foreach (MonoBehaviour mb in w.Behaviours.ToArray())
				if (mb._live && mb._started && !mb._destroyed) Invoke(mb, message, argument, argument != null);
		}

		// ---- messages ----

		static MethodInfo Find(Type type, string name, bool allowArgument)
		{
			Tuple<Type, string, bool> key = Tuple.Create(type, name, allowArgument);
			lock (s_methods)
			{
				if (s_methods.TryGetValue(key, out MethodInfo cached)) return cached;
				MethodInfo found = null;
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && !m.IsGenericMethodDefinition && (m.GetParameters().Length == 0 || (allowArgument && m.GetParameters().Length == 1)));
				s_methods[key] = found;
				return found;
			}
		}

		/// <summary>Calls a script's message by name (a method with no parameter, or with one when withArgument); an exception is logged, as Unity does, and the frame goes on.</summary>
		internal static object Invoke(MonoBehaviour mb, string name, object argument, bool withArgument = false)
		{
			MethodInfo m = Find(mb.GetType(), name, withArgument);
			if (m == null) return null;
			try
			{
				return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		/// <summary>SendMessage: calls the method on every script of the object; true when one had it.</summary>
		internal static bool Send(GameObject go, string name, object argument)
		{
			bool any = false;
			foreach (Component c in go._components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || mb._destroyed || Find(mb.GetType(), name, true) == null) continue;
				any = true;
				Invoke(mb, name, argument, true);
			}
			return any;
		}

		// ---- life cycle ----

		internal static void Added(Component c)
		{
			if (!(c is MonoBehaviour mb)) return;
			World.Behaviours.Add(mb);
			if (mb.gameObject.activeInHierarchy) Wake(mb);
		}

		/// <summary>Puts a copy made by Instantiate into the scene and wakes its scripts.</summary>
		internal static void Register(GameObject root)
		{
			List<GameObject> all = Subtree(root).ToList();
			foreach (GameObject go in all) go._isAsset = false;
			if (root.transform.parent == null) World.Roots.Add(root);
			foreach (GameObject go in all)
				foreach (Component c in go._components.ToArray())
					if (c is MonoBehaviour mb) World.Behaviours.Add(mb);
			foreach (GameObject go in all)
				if (go.activeInHierarchy)
					foreach (Component c in go._components.ToArray())
						if (c is MonoBehaviour mb) Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb._awoken)
			{
				mb._awoken = true;
				Invoke(mb, "Awake", null);
			}
			if (mb.enabled && !mb._live && !mb._destroyed && mb.gameObject.activeInHierarchy)
			{
				mb._live = true;
				Invoke(mb, "OnEnable", null);
			}
		}

		static void Sleep(MonoBehaviour mb)
		{
			if (!mb._live) return;
			mb._live = false;
			Invoke(mb, "OnDisable", null);
		}

		internal static void ActiveChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (wasActive == now) return;
			foreach (GameObject sub in Subtree(go).ToList())
			{
				foreach (Component c in sub._components.ToArray())
				{
					if (!(c is MonoBehaviour mb)) continue;
					if (now)
					{
						if (sub.activeInHierarchy) Wake(mb);
					}
					else
					{
						Sleep(mb);
						StopCoroutines(mb, x => true);
					}
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!(b is MonoBehaviour mb) || b.gameObject == null || !b.gameObject.activeInHierarchy) return;
			if (b.enabled) Wake(mb); else Sleep(mb);
		}

		internal static IEnumerable<GameObject> Subtree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform._children.ToArray())
				foreach (GameObject sub in Subtree(child._gameObject))
					yield return sub;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (Object.IsNull(obj)) return;
			World.PendingDestroy.Add(new KeyValuePair<Object, float>(obj, World.time + t));
		}

		static void RunDestroys(SceneWorld w)
		{
			List<KeyValuePair<Object, float>> due = w.PendingDestroy.Where(p => p.Value <= w.time).ToList();
			w.PendingDestroy.RemoveAll(p => p.Value <= w.time);
			foreach (KeyValuePair<Object, float> p in due) DestroyNow(p.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj)) return;
			SceneWorld w = World;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform._children.ToArray()) DestroyNow(child._gameObject);
				foreach (Component c in go._components.ToArray()) DestroyComponent(c);
				go.transform.SetParentRaw(null);
				w.Roots.Remove(go);
				go._destroyed = true;
			}
			else if (obj is Transform t)
			{
				// Destroying a Transform here destroys its whole GameObject; Unity refuses that
				// call and logs an error saying the Transform component can't be destroyed.
				DestroyNow(t.gameObject);
			}
			else if (obj is Component c)
			{
				DestroyComponent(c);
				c.gameObject?._components.Remove(c);
			}
			else
			{
				obj._destroyed = true;
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				Sleep(mb);
				StopCoroutines(mb, x => true);
				CancelInvoke(mb, null);
				if (mb._awoken) Invoke(mb, "OnDestroy", null);
				World.Behaviours.Remove(mb);
			}
			c._destroyed = true;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { _owner = owner, _root = routine, _methodName = methodName };
			co._stack.Push(routine);
			World.Coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> match)
		{
			foreach (Coroutine co in World.Coroutines.Where(c => c._owner == owner && match(c)).ToList())
			{
				co._done = true;
				World.Coroutines.Remove(co);
			}
		}

		static void Advance(Coroutine co)
		{
			while (co._stack.Count > 0 && !co._done)
			{
				IEnumerator top = co._stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					break;
				}
				if (!more)
				{
					co._stack.Pop();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested && !(y is CustomYieldInstruction))
				{
					co._stack.Push(nested);
					continue;
				}
				co._wait = y;
				co._readyFrame = World.frameCount + 1;
				if (y is WaitForSeconds s) co._until = World.time + s.m_Seconds;
				return;
			}
			co._done = true;
			World.Coroutines.Remove(co);
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object y = co._wait;
			if (y is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (y is WaitForSeconds) return World.time >= co._until;
			if (y is Coroutine other) return other._done;
			if (y is CustomYieldInstruction custom) return !custom.keepWaiting;
			// Any other yielded value, WaitForFixedUpdate included, resumes in the first coroutine
			// pass after Update on the next frame; Unity resumes WaitForFixedUpdate right after
			// FixedUpdate instead.
			return World.frameCount >= co._readyFrame;
		}

		static void RunCoroutines(SceneWorld w, bool endOfFrame)
		{
			foreach (Coroutine co in w.Coroutines.ToArray())
				if (!co._done && Ready(co, endOfFrame)) Advance(co);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			World.Invokes.Add(new Invocation { Owner = owner, Method = method, At = World.time + time, Repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			World.Invokes.RemoveAll(i => i.Owner == (object)owner && (method == null || i.Method == method));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return World.Invokes.Any(i => i.Owner == (object)owner && (method == null || i.Method == method));
		}

		static void RunInvokes(SceneWorld w)
		{
			foreach (Invocation inv in w.Invokes.ToArray())
			{
				if (inv.At > w.time || !w.Invokes.Contains(inv) || !inv.Owner.gameObject.activeInHierarchy) continue;
				if (inv.Repeat > 0f) inv.At += inv.Repeat; else w.Invokes.Remove(inv);
				Invoke(inv.Owner, inv.Method, null);
			}
		}
	}
}
