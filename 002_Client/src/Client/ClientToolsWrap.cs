/*
 * Registers a Lua library named ClientTools with three functions that follow the Lua C-function
 * convention. They trigger garbage collection, schedule a delayed collection through
 * Game.Instance, and set or clear the FlushAtIntervals console flag. Each reads its arguments from
 * the Lua stack and returns zero results.
 */
using UnityEngine;
using Lua;
using LuaInterface;
using Unique;
using System;
using File = System.IO.File;
using MonoPInvokeCallbackAttribute = LuaInterface.MonoPInvokeCallbackAttribute;
using Client;

namespace Client
{
	public static class ClientToolsWrap
	{
		public static void Register(IntPtr L)
		{
			System.Type staticType = typeof(ClientToolsWrap);
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod( "CollectGarbage", CollectGarbage ),
				new LuaMethod( "CollectGarbageDelay", CollectGarbageDelay ),
				new LuaMethod( "EnableConsoleFlushAtIntervals", EnableConsoleFlushAtIntervals ),
			};
			LuaField[] fields = new LuaField[0];

			LuaManager.RegisterLib(L, "ClientTools", staticType, methods, fields, typeof(object));
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		public static int CollectGarbage(IntPtr L)
		{
			os.collectgarbage();
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		public static int CollectGarbageDelay(IntPtr L)
		{
			var count = LuaDLL.lua_gettop(L);
			// Only a call with exactly one argument does anything, and other counts are ignored
			// without error. The number is cast to int, so 2.9 becomes 2.
			if (count == 1)
			{
				var delay = (int)LuaManager.GetNumber(L, 1);
				Game.Instance.CallGcDelay(delay);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		public static int EnableConsoleFlushAtIntervals(IntPtr L)
		{
			var count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				var bEnable = LuaManager.GetBoolean(L, 1);
				if (bEnable)
				{
					// Only the FlushAtIntervals bit changes; every other Console.Flags bit is
					// kept.
					Console.Flags |= ConsoleFlags.FlushAtIntervals;
				}
				else
				{
					Console.Flags &= ~ConsoleFlags.FlushAtIntervals;
				}
			}
			else
			{
				LuaDLL.luaL_error(L, "error arg list, number:" + count);
			}
			return 0;
		}
	}
}
