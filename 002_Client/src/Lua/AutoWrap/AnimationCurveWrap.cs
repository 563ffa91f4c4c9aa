/*
 * Exposes UnityEngine.AnimationCurve to Lua. Register adds a constructor, a class-type query,
 * Evaluate and a readable and writable keys property to a library named after the type. Each
 * callback reads its arguments from the Lua stack, calls the curve and pushes at most one result.
 * The property callbacks take the curve from stack index 1, and the setter takes its new value
 * from index 3.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds UnityEngine.AnimationCurve for scripts: a curve built from keys and evaluated at a time.
	/// </summary>
	public class AnimationCurveWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("Evaluate", Evaluate),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("keys", get_keys, set_keys),
			};
			LuaManager.RegisterLib(L, "UnityEngine.AnimationCurve", typeof(UnityEngine.AnimationCurve), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (true)
			{
				// Every value on the stack becomes one key, in order. New(k1, k2) gives count 2,
				// with keys[0] from index 1 and keys[1] from index 2. A call with no arguments
				// gives a curve with an empty key array.
				UnityEngine.Keyframe[] keys = new UnityEngine.Keyframe[count];
				for (int i = 0; i < count; i++)
				{
					keys[i] = (UnityEngine.Keyframe)LuaManager.GetNetObject(L, i + 1);
				}
				LuaManager.Push(L, new UnityEngine.AnimationCurve(keys));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.AnimationCurve.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UnityEngine.AnimationCurve));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Evaluate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Expects the curve and a time, so count must be 2. A call with three values fails,
			// and its message ends in Evaluate3 because the count is appended with no space.
			if (count == 2)
			{
				UnityEngine.AnimationCurve obj = (UnityEngine.AnimationCurve)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				LuaManager.Push(L, obj.Evaluate(arg0));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.AnimationCurve.Evaluate" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_keys(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name keys");
			}
			UnityEngine.AnimationCurve obj = (UnityEngine.AnimationCurve)o;
			LuaManager.Push(L, obj.keys);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_keys(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name keys");
			}
			UnityEngine.AnimationCurve obj = (UnityEngine.AnimationCurve)o;
			// The new key array is read from stack index 3, and index 2 is skipped. A value of
			// another type makes the cast throw.
			obj.keys = (UnityEngine.Keyframe[])LuaManager.GetNetObject(L, 3);
			return 0;
		}
	}
}
