/*
 * Gives Lua access to GameCheckRoleName as Client.GameCheckRoleName. Lua gets a no-argument
 * constructor, a static check that returns a number, and GetLimitedString, which hands back a
 * string plus two booleans. Each bridge checks the argument count first and raises a Lua error on
 * a mismatch.
 */
using System;
using Lua;
using LuaInterface;
using Client;

namespace Lua.AutoWrap
{
	public class GameCheckRoleNameWrap
	{
		public GameCheckRoleNameWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("CheckRoleName", CheckRoleName),
				new LuaMethod("GetLimitedString", GetLimitedString),
			};
			LuaField[] fields = new LuaField[]
			{
			};

			LuaManager.RegisterLib(L, "Client.GameCheckRoleName", typeof(GameCheckRoleName), regs, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameCheckRoleName obj = new GameCheckRoleName();
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.GameCheckRoleName.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(GameCheckRoleName));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int CheckRoleName(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaManager.GetString(L, 1);
				var o = GameCheckRoleName.CheckRoleName(arg0);
				// The check's result is pushed as a Lua number.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameCheckRoleName.CheckRoleName" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetLimitedString(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				string arg0 = LuaManager.GetString(L, 1);
				// Lua must still pass three arguments, but these two booleans are passed as out
				// parameters. The method assigns them itself, so the values supplied from Lua
				// never reach it.
				bool arg1 = LuaManager.GetBoolean(L, 2);
				bool arg2 = LuaManager.GetBoolean(L, 3);
				var o = GameCheckRoleName.GetLimitedString(arg0, out arg1, out arg2);
				LuaDLL.lua_pushstring(L, o);
				LuaManager.Push(L, arg1);
				LuaManager.Push(L, arg2);
				// Three results go back to Lua in order: the limited string, then the two out
				// values.
				return 3;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameCheckRoleName.GetLimitedString" + count);
			return 0;
		}
	}
}
