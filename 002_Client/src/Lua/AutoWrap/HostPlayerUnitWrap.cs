/*
 * Exposes HostPlayerUnit to Lua scripts under the name "Client.StageUnits.HostPlayerUnit".
 * Register builds a table of Lua-callable static functions and one read-only field getter, then
 * hands both to LuaManager.RegisterLib with PlayerUnit as the parent type. Each callback reads its
 * arguments from the Lua stack, where slot 1 holds the instance for method calls. It checks the
 * argument count, calls into HostPlayerUnit and returns how many values it pushed back to Lua.
 */
using Lua;
using LuaInterface;
using System;
namespace Lua.AutoWrap
{
	public class HostPlayerUnitWrap
	{
		public HostPlayerUnitWrap()
		{

		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("ApplyFCMatch", ApplyFCMatch),
				new LuaMethod("ResetPetAutoSwitch", ResetPetAutoSwitch),
			};

			// The getter is paired with a null setter, so Lua can read "type" but no setter is
			// registered for it.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("type", get_type, null),
			};

			Lua.LuaManager.RegisterLib(L, "Client.StageUnits.HostPlayerUnit", typeof(Client.StageUnits.HostPlayerUnit), methods, fields, typeof(Client.StageUnits.PlayerUnit));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs a unit; the new object is the single value
			// left on the stack.
			if (count == 0)
			{
				var obj = new global::Client.StageUnits.HostPlayerUnit();
				Lua.LuaManager.Push(L, obj);
				return 1;
			}

			// Any other count raises a Lua error with the count appended without a separator, so
			// two arguments give "New object failed.2".
			LuaInterface.LuaDLL.luaL_error(L, "New object failed." + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(global::Client.StageUnits.HostPlayerUnit));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int ApplyFCMatch(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three slots are needed: the unit itself, the match type and an integer. The match
			// type arrives as a Lua number and is cast through int to the FCMatchType enum.
			if (count == 3)
			{
				global::Client.StageUnits.HostPlayerUnit obj = (global::Client.StageUnits.HostPlayerUnit)Lua.LuaManager.GetNetObject(L, 1);
				global::Client.StageUnits.FCMatchType arg1 = (global::Client.StageUnits.FCMatchType)(int)Lua.LuaManager.GetNumber(L, 2);
				System.Int32 arg2 = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
				obj.ApplyFCMatch(arg1, arg2);
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.HostPlayerUnit.ApplyFCMatch" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int ResetPetAutoSwitch(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.StageUnits.HostPlayerUnit obj = (global::Client.StageUnits.HostPlayerUnit)Lua.LuaManager.GetNetObject(L, 1);
				obj.ResetPetAutoSwitch();
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.HostPlayerUnit.ResetPetAutoSwitch" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_type(System.IntPtr L)
		{
			// This runs as a field getter, so slot 1 is the object being indexed; a nil object
			// raises the Lua error before the cast is reached.
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}

			Client.StageUnits.HostPlayerUnit obj = (Client.StageUnits.HostPlayerUnit)o;
			Lua.LuaManager.Push(L, obj.type);
			return 1;
		}
	}
}
