/*
 * Lets Lua fire events through the shared GameEventSwitch, registered as Client.GameEventSwitch.
 * Lua has no constructor for it. Scripts read the Instance field and call FireEvent on it with a
 * GameEventArgs, such as one created through the Client.GameEventArgs New entry.
 */
using System;
using Lua;
using LuaInterface;
using Client;

namespace Lua.AutoWrap
{
	public class GameEventSwitchWrap
	{
		public GameEventSwitchWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("FireEvent", FireEvent),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("Instance", get_Instance, null),
			};

			LuaManager.RegisterLib(L, "Client.GameEventSwitch", typeof(GameEventSwitch), regs, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "GameEventSwitch class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(GameEventSwitch));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int FireEvent(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The switch is expected at position 1 and the event arguments at position 2; both are
			// cast directly from the stored .NET objects.
			if (count == 2)
			{
				GameEventSwitch obj = (GameEventSwitch)LuaManager.GetNetObject(L, 1);
				GameEventArgs arg0 = (GameEventArgs)LuaManager.GetNetObject(L, 2);
				obj.FireEvent(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameEventSwitch.FireEvent" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Instance(IntPtr L)
		{
			LuaManager.Push(L, GameEventSwitch.Instance);
			return 1;
		}
	}
}
