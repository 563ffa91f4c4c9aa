/*
 * Gives Lua a batch lookup on a Transform: Register adds GetComponentsEx to the Transform library,
 * and each call takes parallel lists of component type names and object names and returns one
 * component, or null, per pair. The hierarchy is walked depth-first at most once per call, and
 * each visited object is cached by name. The static collections are scratch storage shared by all
 * calls and cleared before each use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	public static class ExtendedTransform2
	{
		private static readonly List<string> _controlTypes;
		private static readonly List<string> _names;
		private static readonly List<Component> _resultComponents;
		/// <summary>
		/// Maps an object name to the last visited Transform with that name during one search.
		/// </summary>
		private static readonly Hashtable _cachedTransforms;

		/// <summary>
		/// static constructor.
		/// </summary>
		static ExtendedTransform2()
		{
			_controlTypes = new List<string>();
			_names = new List<string>();
			_resultComponents = new List<Component>();
			_cachedTransforms = new Hashtable();
		}

		/// <summary> 
		/// 注册库。
		/// </summary>
		/// <param name="L">L.</param>
		public static void Register(IntPtr L)
		{
            LuaMethod[] methodArray = new LuaMethod[]
            {
                new LuaMethod("GetComponentsEx", GetComponentsEx),
            };

            LuaField[] fieldArray = new LuaField[]
            {
            };

            LuaManager.RegisterExtendedLib(L, "UnityEngine.Transform", typeof(Transform), methodArray, fieldArray);
		}

        /// <summary>
        /// GetComponentsEx.
        /// </summary>
        /// <param name="L">L.</param>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetComponentsEx(IntPtr L)
        {
            int argsCount = LuaDLL.lua_gettop(L);
			// Only the three-argument form is accepted: the Transform, then the list of type
			// names, then the list of object names.
			if (3 == argsCount)
			{
                Transform transform = (Transform)LuaManager.GetNetObject(L, 1);
                _controlTypes.Clear();
				LuaManager.TryGetList(L, 2, _controlTypes);
                _names.Clear();
				LuaManager.TryGetList(L, 3, _names);
                // Cleared before the search so that, when _GetComponentsEx rejects its input, Lua
                // receives an empty list rather than stale results.
                _resultComponents.Clear();
                _GetComponentsEx(transform, _controlTypes, _names, _resultComponents);
                LuaManager.Push(L, _resultComponents);
                return 1;

			}

            LuaDLL.luaL_error(L, "invalid arguments to method: GetComponentsEx" + argsCount);
            return 0;
        }

		/// <summary>
		/// 枚举子节点。
		/// </summary>
		[DebuggerHidden]
		private static IEnumerable<Transform> _EnumerateTransformChildren(this Transform transform)
		{
			// Yields the node itself before its children, giving a pre-order walk: for root R with
			// children A (holding C) and B, the order is R, A, C, B.
			yield return transform;

			foreach (Transform child in transform)
			{
				foreach (Transform result in child._EnumerateTransformChildren())
				{
					yield return result;
				}
			}
		}

        /// <summary>
        /// 获取一组控件。
        /// </summary>
        private static void _GetComponentsEx(Transform transform, List<string> controlTypes, List<string> names, List<Component> resultComponents)
        {
            if (null == transform || null == controlTypes || null == names || controlTypes.Count != names.Count || null == resultComponents)
            {
                return;
            }

            _cachedTransforms.Clear();

            // One enumerator serves every pair, so each search resumes where the last stopped.
            // With the order R, A, C, B, asking for B then A walks all four nodes once, and A then
            // comes from the cache. A name never found exhausts the walk, so later misses do no
            // further search.
            var enumerator = transform._EnumerateTransformChildren().GetEnumerator();
			for (int index = 0, count = controlTypes.Count; index < count; ++index)
			{
				string name = names[index];
				Transform nameTransform = _cachedTransforms[name] as Transform;
                if (null == nameTransform && enumerator.MoveNext())
				{
					do
					{
						var one = enumerator.Current;
						var oneName = one.name;
						_cachedTransforms[oneName] = one;
						if (oneName == name)
						{
							nameTransform = one;
							break;
						}
					}
					while (enumerator.MoveNext());
				}

                Component control = null;
                if (null != nameTransform)
				{
					var cmp = nameTransform.GetComponent(controlTypes[index]);
					if (null != cmp)
					{
						control = cmp;
					}
				}

				// Added even when null, so entry i of the result always answers pair i of the
				// request.
				resultComponents.Add(control);
			}
		}
	}
}
