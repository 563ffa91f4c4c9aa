/*
 * Exposes Client.BattleFSM.FCMatchDiff to Lua under the same dotted name. Register builds a table
 * of static callbacks and hands it to LuaManager.RegisterLib. After that, Lua code can create
 * instances with New and read or write the key and value members through the paired getter and
 * setter callbacks. Each callback receives the Lua state, reads its arguments from the stack and
 * returns how many results it pushed.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class FCMatchDiffWrap
	{
		public FCMatchDiffWrap()
		{
		}
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType)};
			LuaField[] fields = new LuaField[]{
				new LuaField("key", get_key, set_key),
				new LuaField("value", get_value, set_value)};
			LuaManager.RegisterLib(L, "Client.BattleFSM.FCMatchDiff", typeof(Client.BattleFSM.FCMatchDiff), methods, fields, typeof(object));
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// New accepts no arguments. Any other count, such as New(5) with a count of 1, raises
			// a Lua error that reports argc:1.
			int count = LuaDLL.lua_gettop(L);
			if (count== 0)
			{
				Client.BattleFSM.FCMatchDiff obj = new Client.BattleFSM.FCMatchDiff();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.FCMatchDiff.New, argc:" + count);
			}
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L,typeof(Client.BattleFSM.FCMatchDiff));
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_key(IntPtr L)
		{
			// Slot 1 must hold the wrapped object, and a nil there raises a Lua error that names
			// the member.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index key on a nil value");
			}

			Client.BattleFSM.FCMatchDiff self = (Client.BattleFSM.FCMatchDiff)o;
			LuaManager.Push(L, self.key);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_key(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index key on a nil value");
			}

			Client.BattleFSM.FCMatchDiff self = (Client.BattleFSM.FCMatchDiff)o;
			// The new value is read from slot 3, not slot 2, and cast to Int32. The value setter
			// below casts to Single instead, so the two members take different numeric types.
			self.key = (Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_value(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
			}

			Client.BattleFSM.FCMatchDiff self = (Client.BattleFSM.FCMatchDiff)o;
			LuaManager.Push(L, self.value);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_value(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
			}

			Client.BattleFSM.FCMatchDiff self = (Client.BattleFSM.FCMatchDiff)o;
			self.value = (Single)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
