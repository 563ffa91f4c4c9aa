/*
 * Bridges the static members of GameChargeUtility to Lua as Client.GameChargeUtility. Lua cannot
 * construct the type, because New only raises an error; the methods and the IsContractWindowClosed
 * flag are reached statically. Each method checks its argument count before converting stack
 * slots. GetSdkName returns one string to Lua, while PayOrder and Quit push nothing back.
 */
using System;
using Lua;
using LuaInterface;
using Client;

namespace Lua.AutoWrap
{
	public class GameChargeUtilityWrap
	{
		public GameChargeUtilityWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetSdkName", GetSdkName),
				new LuaMethod("PayOrder", PayOrder),
				new LuaMethod("Quit", Quit),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("IsContractWindowClosed", get_IsContractWindowClosed, set_IsContractWindowClosed),
			};

			LuaManager.RegisterLib(L, "Client.GameChargeUtility", typeof(GameChargeUtility), regs, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "GameChargeUtility class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(GameChargeUtility));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSdkName(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				string o = GameChargeUtility.GetSdkName();
				// The string is pushed with lua_pushstring and counted as the single result.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameChargeUtility.GetSdkName" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int PayOrder(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// PayOrder needs exactly seven arguments in this order: a string, an Int32, an Int64
			// and four strings.
			if (count == 7)
			{
				string arg0 = LuaManager.GetString(L, 1);
				Int32 arg1 = (Int32)LuaManager.GetNumber(L, 2);
				// Like the Int32 before it, this value goes through GetNumber and is then cast to
				// the integer type.
				Int64 arg2 = (Int64)LuaManager.GetNumber(L, 3);
				string arg3 = LuaManager.GetString(L, 4);
				string arg4 = LuaManager.GetString(L, 5);
				string arg5 = LuaManager.GetString(L, 6);
				string arg6 = LuaManager.GetString(L, 7);
				GameChargeUtility.PayOrder(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameChargeUtility.PayOrder" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Quit(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameChargeUtility.Quit();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameChargeUtility.Quit" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_IsContractWindowClosed(IntPtr L)
		{
			LuaManager.Push(L, GameChargeUtility.IsContractWindowClosed);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_IsContractWindowClosed(IntPtr L)
		{
			// The assigned value is read from stack position 3, matching set_Instance in the
			// action point wrapper.
			GameChargeUtility.IsContractWindowClosed = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
