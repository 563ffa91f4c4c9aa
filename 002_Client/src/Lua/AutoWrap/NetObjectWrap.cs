/*
 * Registers System.Object as the root Lua library, passing null as its base, and exposes object's
 * own members to scripts. The methods take their objects from GetNetObject at slots 1 and 2
 * instead of the field lookup the other wrappers use. Each method checks its argument count and
 * raises a Lua error, with the count appended, when the count does not match.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds System.Object for scripts: the root library the other wrappers name as their base.
	/// </summary>
	public class NetObjectWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("Equals", Equals),
				new LuaMethod("GetHashCode", GetHashCode),
				new LuaMethod("GetType", GetType),
				new LuaMethod("ToString", ToString),
				new LuaMethod("ReferenceEquals", ReferenceEquals),
			};
			// The field table is empty, so plain objects expose no fields to scripts.
			LuaField[] fields = new LuaField[0];
			LuaManager.RegisterLib(L, "System.Object", typeof(object), methods, fields, null);
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				LuaManager.Push(L, new object());
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Object.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(object));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Equals(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				object obj = LuaManager.GetNetObject(L, 1);
				object arg0 = LuaManager.GetNetObject(L, 2);
				// When the first object resolves to null, the result is true only if the second
				// one also resolves to null. Otherwise the receiver's own Equals decides, so boxed
				// numbers compare by value.
				LuaManager.Push(L, obj != null ? obj.Equals(arg0) : arg0 == null);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Object.Equals" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetHashCode(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				object obj = LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetHashCode());
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Object.GetHashCode" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetType(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				object obj = LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetType());
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Object.GetType" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ToString(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				object obj = LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.ToString());
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Object.ToString" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ReferenceEquals(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				object arg0 = LuaManager.GetNetObject(L, 1);
				object arg1 = LuaManager.GetNetObject(L, 2);
				// Unlike Equals, this ignores any Equals override and is true only when both slots
				// resolve to the same instance, or both to null.
				LuaManager.Push(L, object.ReferenceEquals(arg0, arg1));
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Object.ReferenceEquals" + count);
			return 0;
		}
	}
}
