/*
 * Exposes ILuaWindow to Lua. GetController returns the window's controller, New always raises an
 * error so scripts cannot create the interface, and GetClassType pushes the type itself.
 */
using System;
using LuaInterface;
using Lua;
using Unique.UIEngine;

namespace Lua.AutoWrap
{
	public class ILuaWindowWrap
	{
		public ILuaWindowWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("", New),
				new LuaMethod("", GetClassType),
				new LuaMethod("", GetController),
			};
			LuaField[] fields = new LuaField[0];
			LuaManager.RegisterLib(L, "Unique.UIEngine.ILuaWindow", typeof(ILuaWindow), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(ILuaWindow));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetController(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Exactly one value, the window, is accepted; any other count raises an error that
			// reports it.
			if (count == 1)
			{
				ILuaWindow window = (ILuaWindow)LuaManager.GetNetObject(L, 1);
				ILuaController controller = window.GetController();
				LuaManager.Push(L, controller);
				return 1;
			}
			LuaDLL.luaL_error(L, "" + count);
			return 0;
		}
	}
}
