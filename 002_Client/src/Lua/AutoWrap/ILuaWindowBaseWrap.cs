/*
 * Exposes ILuaWindowBase to Lua in the same way as the controller binding. It has a constructor
 * that always raises an error, a paired add and remove for beforeVisibleChanged, and two getters
 * that accept only the window itself.
 */
using System;
using LuaInterface;
using Lua;
using Unique.UIEngine;
using UnityEngine;

namespace Lua.AutoWrap
{
	public class ILuaWindowBaseWrap
	{
		public ILuaWindowBaseWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("", New),
				new LuaMethod("", GetClassType),
				new LuaMethod("", add_beforeVisibleChanged),
				new LuaMethod("", remove_beforeVisibleChanged),
				new LuaMethod("", GetDefaultWindowLevel),
				new LuaMethod("", GetGameObject),
			};
			LuaField[] fields = new LuaField[0];
			LuaManager.RegisterLib(L, "Unique.UIEngine.ILuaWindowBase", typeof(ILuaWindowBase), methods, fields, typeof(object));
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
			LuaManager.Push(L, typeof(ILuaWindowBase));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_beforeVisibleChanged(IntPtr L)
		{
			ILuaWindowBase window = (ILuaWindowBase)LuaManager.GetNetObject(L, 1);
			LuaFunction func = LuaManager.GetFunction(L, 2);
			Action<bool> handler = func == null ? null : new Action<bool>(visible => func.CallAction(visible));
			window.beforeVisibleChanged += handler;
			// The pushed wrapper is the token for remove_beforeVisibleChanged. Removal needs this
			// exact instance, because delegates are removed by equality.
			LuaManager.Push(L, handler);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_beforeVisibleChanged(IntPtr L)
		{
			ILuaWindowBase window = (ILuaWindowBase)LuaManager.GetNetObject(L, 1);
			// Slot 2 must hold the delegate returned by the add call. Removing a delegate that is
			// not attached leaves the event unchanged.
			Action<bool> handler = (Action<bool>)LuaManager.GetNetObject(L, 2);
			window.beforeVisibleChanged -= handler;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetDefaultWindowLevel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				ILuaWindowBase window = (ILuaWindowBase)LuaManager.GetNetObject(L, 1);
				int level = window.GetDefaultWindowLevel();
				// The int level reaches Lua as a plain number through lua_pushnumber.
				LuaDLL.lua_pushnumber(L, level);
				return 1;
			}
			LuaDLL.luaL_error(L, "" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetGameObject(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// The single stack value is the window; extra arguments raise an error that reports
			// the count.
			if (count == 1)
			{
				ILuaWindowBase window = (ILuaWindowBase)LuaManager.GetNetObject(L, 1);
				GameObject go = window.GetGameObject();
				LuaManager.Push(L, go);
				return 1;
			}
			LuaDLL.luaL_error(L, "" + count);
			return 0;
		}
	}
}
