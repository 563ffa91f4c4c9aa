/*
 * Binds ILuaController into Lua. Register passes a table of static callbacks to
 * LuaManager.RegisterLib under the type's full name. Each callback reads its arguments from the
 * Lua stack, calls the interface and returns how many results it pushed. Event handlers must be
 * added and removed in pairs, because the delegate returned by an add call is the only value that
 * can later unsubscribe it.
 */
using System;
using LuaInterface;
using Lua;
using Unique.UIEngine;

namespace Lua.AutoWrap
{
	public class ILuaControllerWrap
	{
		public ILuaControllerWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("", New),
				new LuaMethod("", GetClassType),
				new LuaMethod("", add_beforeVisibleChanged),
				new LuaMethod("", add_onWindowLoaded),
				new LuaMethod("", remove_beforeVisibleChanged),
				new LuaMethod("", remove_onWindowLoaded),
				new LuaMethod("", GetWindow),
			};
			LuaField[] fields = new LuaField[0];
			LuaManager.RegisterLib(L, "Unique.UIEngine.ILuaController", typeof(ILuaController), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// Scripts cannot construct an interface, so New raises a Lua error. luaL_error does
			// not return normally, so the return after it is not reached.
			LuaDLL.luaL_error(L, "");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(ILuaController));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_beforeVisibleChanged(IntPtr L)
		{
			ILuaController controller = (ILuaController)LuaManager.GetNetObject(L, 1);
			LuaFunction func = LuaManager.GetFunction(L, 2);
			// A null Lua function gives a null handler, which += ignores and which is still pushed
			// back as the result.
			Action<bool> handler = func == null ? null : new Action<bool>(visible => func.CallAction(visible));
			controller.beforeVisibleChanged += handler;
			// The wrapper is pushed back so the script can keep it for the remove call. A new
			// wrapper around the same function would not be equal to it and would remove nothing.
			LuaManager.Push(L, handler);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_onWindowLoaded(IntPtr L)
		{
			ILuaController controller = (ILuaController)LuaManager.GetNetObject(L, 1);
			LuaFunction func = LuaManager.GetFunction(L, 2);
			Action<ILuaWindow> handler = func == null ? null : new Action<ILuaWindow>(window => func.CallAction(window));
			controller.onWindowLoaded += handler;
			LuaManager.Push(L, handler);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_beforeVisibleChanged(IntPtr L)
		{
			ILuaController controller = (ILuaController)LuaManager.GetNetObject(L, 1);
			Action<bool> handler = (Action<bool>)LuaManager.GetNetObject(L, 2);
			controller.beforeVisibleChanged -= handler;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_onWindowLoaded(IntPtr L)
		{
			ILuaController controller = (ILuaController)LuaManager.GetNetObject(L, 1);
			Action<ILuaWindow> handler = (Action<ILuaWindow>)LuaManager.GetNetObject(L, 2);
			controller.onWindowLoaded -= handler;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetWindow(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Only the controller itself may be on the stack; any other count, such as 2, raises
			// an error that includes the count.
			if (count == 1)
			{
				ILuaController controller = (ILuaController)LuaManager.GetNetObject(L, 1);
				ILuaWindow window = controller.GetWindow();
				LuaManager.Push(L, window);
				return 1;
			}
			LuaDLL.luaL_error(L, "" + count);
			return 0;
		}
	}
}
