/*
 * Exposes UnityEngine.Behaviour to Lua, with Component as its base type. Register adds a
 * constructor, a class-type query and the enabled property to a library named after the type. The
 * getter pushes the flag, and the setter reads the object from stack index 1 and the new value
 * from index 3.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds UnityEngine.Behaviour for scripts: the enabled switch of a component.
	/// </summary>
	public class BehaviourWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("enabled", get_enabled, set_enabled),
			};
			LuaManager.RegisterLib(L, "UnityEngine.Behaviour", typeof(UnityEngine.Behaviour), methods, fields, typeof(UnityEngine.Component));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments creates an object. Any other count raises a Lua error
			// whose message ends with that count.
			if (count == 0)
			{
				UnityEngine.Behaviour obj = new UnityEngine.Behaviour();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Behaviour.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UnityEngine.Behaviour));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_enabled(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name enabled");
			}
			UnityEngine.Behaviour obj = (UnityEngine.Behaviour)o;
			LuaManager.Push(L, obj.enabled);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_enabled(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name enabled");
			}
			UnityEngine.Behaviour obj = (UnityEngine.Behaviour)o;
			// The new flag is read as a boolean from index 3; index 2 is skipped.
			obj.enabled = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
