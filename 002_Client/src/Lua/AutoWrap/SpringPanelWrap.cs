/*
 * Exposes SpringPanel to Lua under the name "SpringPanel", registered with MonoBehaviour as its
 * base type. Register pairs method names and field accessors with the static callbacks below. Each
 * callback reads from the Lua stack of L, works on SpringPanel and returns how many values it
 * pushed. Begin and current act on the class itself, while target, strength and onFinished need a
 * SpringPanel instance in slot 1.
 */
namespace Lua.AutoWrap
{
	using LuaInterface;
	using System;
	using Lua;
	using UnityEngine;
	using Metadata;
	using Object = UnityEngine.Object;

	public class SpringPanelWrap
	{
        public SpringPanelWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("Begin", Begin),
			};

            LuaField[] fields = new LuaField[]
            {
                new LuaField("current", get_current, set_current),
                new LuaField("target", get_target, set_target),
                new LuaField("strength", get_strength, set_strength),
                new LuaField("onFinished", get_onFinished, set_onFinished),
			};

            LuaManager.RegisterLib(L, "SpringPanel", typeof(global::SpringPanel), regs, fields, typeof(UnityEngine.MonoBehaviour));
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// New takes no arguments; any value on the stack makes it raise a Lua error instead.
			if (count == 0)
			{
				global::SpringPanel obj = new global::SpringPanel();
				LuaManager.Push(L, obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: SpringPanel.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(global::SpringPanel));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Begin(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Begin is static, so there is no self slot: the three values are the GameObject, the
			// Vector3 and a float, in that order.
			if (count == 3)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg1 = LuaManager.GetVector3(L, 2);
				float arg2 = (float)LuaManager.GetNumber(L, 3);
				// The SpringPanel that Begin returns is pushed back as the single result.
				global::SpringPanel o = global::SpringPanel.Begin(arg0, arg1, arg2);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: SpringPanel.Begin" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_current(IntPtr L)
		{
			// current is static, so neither of its accessors reads or checks slot 1 for an
			// instance.
			LuaManager.Push(L, global::SpringPanel.current);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_current(IntPtr L)
		{
			// The new value still comes from slot 3; a non-null value that is not a SpringPanel
			// fails the cast with InvalidCastException.
			global::SpringPanel.current = (global::SpringPanel)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_target(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}

			global::SpringPanel obj = (global::SpringPanel)o;
			LuaManager.Push(L, obj.target);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_target(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}

			global::SpringPanel obj = (global::SpringPanel)o;
			// target is read as a Vector3 through GetVector3 from slot 3.
			obj.target = LuaManager.GetVector3(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_strength(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index strength on a nil value");
			}

			global::SpringPanel obj = (global::SpringPanel)o;
			LuaManager.Push(L, obj.strength);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_strength(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index strength on a nil value");
			}

			global::SpringPanel obj = (global::SpringPanel)o;
			// strength arrives as a Lua number and is narrowed to float.
			obj.strength = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_onFinished(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onFinished on a nil value");
			}

			global::SpringPanel obj = (global::SpringPanel)o;
			LuaManager.Push(L, obj.onFinished);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_onFinished(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onFinished on a nil value");
			}

			global::SpringPanel obj = (global::SpringPanel)o;
			// Slot 3 must yield a SpringPanel.OnFinished delegate object; a non-null value of any
			// other type makes the cast throw InvalidCastException.
			obj.onFinished = (global::SpringPanel.OnFinished)LuaManager.GetNetObject(L, 3);
			return 0;
		}
	}
}
