/*
 * Registers GameEventArgs for Lua as Client.GameEventArgs, passing EventArgs as the base type
 * where the other wrappers here pass object. Lua can build one from an integer and read its
 * eventType. Its __tostring entry returns the object's ToString result.
 */
using System;
using Lua;
using LuaInterface;
using Client;

namespace Lua.AutoWrap
{
	public class GameEventArgsWrap
	{
		public GameEventArgsWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("eventType", get_eventType, null),
			};

			LuaManager.RegisterLib(L, "Client.GameEventArgs", typeof(GameEventArgs), regs, fields, typeof(EventArgs));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The event type arrives as a Lua number and is cast to Int32 for the constructor.
				Int32 arg0 = (Int32)LuaManager.GetNumber(L, 1);
				GameEventArgs obj = new GameEventArgs(arg0);
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.GameEventArgs.New" + count);
			}

			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(GameEventArgs));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				GameEventArgs obj = (GameEventArgs)LuaManager.GetNetObject(L, 1);
				string s = obj.ToString();
				LuaDLL.lua_pushstring(L, s);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameEventArgs.__tostring" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_eventType(IntPtr L)
		{
			// If the value at position 1 yields null, a Lua error naming eventType is raised
			// before the cast.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
			    LuaDLL.luaL_error(L, "attempt to index eventType on a nil value");
			}

			GameEventArgs obj = (GameEventArgs)o;
			LuaManager.Push(L, obj.eventType);
			return 1;
		}
	}
}
