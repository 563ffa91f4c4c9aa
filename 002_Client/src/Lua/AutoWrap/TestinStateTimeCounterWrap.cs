/*
 * Exposes Client.TestinStateTimeCounter to Lua with a no-argument constructor and two static
 * calls, Start and End, each taking one string from stack slot 1. No fields are registered, and
 * because Start and End are static, no instance is needed to call them.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class TestinStateTimeCounterWrap
	{
		public TestinStateTimeCounterWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] m = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("End", End),
				new LuaMethod("Start", Start)
			};
			// An empty field table means the type exposes no properties to Lua.
			LuaField[] f = new LuaField[] {};

			LuaManager.RegisterLib(L, "Client.TestinStateTimeCounter", typeof(Client.TestinStateTimeCounter), m, f, typeof(object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.TestinStateTimeCounter obj = new Client.TestinStateTimeCounter();
				LuaManager.Push(L, obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.TestinStateTimeCounter.New" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.TestinStateTimeCounter));
			return 1;
		}

		/// <summary>
		/// Must be called with a dot rather than a colon from Lua, since the key string has to be
		/// the only argument; a colon call passes two values, so the count is 2 and the error
		/// fires.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int End(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaManager.GetString(L, 1);
				Client.TestinStateTimeCounter.End(arg0);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.TestinStateTimeCounter.End" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Start(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaManager.GetString(L, 1);
				Client.TestinStateTimeCounter.Start(arg0);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.TestinStateTimeCounter.Start" + count);
			return 0;
		}
	}
}
