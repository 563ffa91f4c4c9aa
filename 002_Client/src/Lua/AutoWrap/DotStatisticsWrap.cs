/*
 * Gives Lua access to the static members of Client.DotStatistics: loading its Lua config and
 * passing an integer to Statistics or StageStatistics. Nothing is created from Lua, because New
 * always raises an error. Every other callback makes only static calls, so no object is read from
 * the stack and no result is pushed back.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class DotStatisticsWrap
	{
		public DotStatisticsWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] luaMethods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("LoadLuaConfig", LoadLuaConfig),
				new LuaMethod("StageStatistics", StageStatistics),
				new LuaMethod("Statistics", Statistics)
			};
			LuaField[] luaFields = new LuaField[0];
			LuaManager.RegisterLib(L, "Client.DotStatistics", typeof(Client.DotStatistics), luaMethods, luaFields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "Client.DotStatistics class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.DotStatistics));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int LoadLuaConfig(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// LoadLuaConfig takes no arguments, so even one extra argument is rejected with an
			// error ending in "LoadLuaConfig1".
			if (count == 0)
			{
				Client.DotStatistics.LoadLuaConfig();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.DotStatistics.LoadLuaConfig" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int StageStatistics(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The single argument is cast to int, so a Lua number such as 12.8 reaches
				// StageStatistics as 12.
				int arg0 = (int)LuaManager.GetNumber(L, 1);
				Client.DotStatistics.StageStatistics(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.DotStatistics.StageStatistics" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Statistics(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				int arg0 = (int)LuaManager.GetNumber(L, 1);
				// Statistics reads its one argument the same way and returns nothing to Lua.
				Client.DotStatistics.Statistics(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.DotStatistics.Statistics" + count);
			return 0;
		}
	}
}
