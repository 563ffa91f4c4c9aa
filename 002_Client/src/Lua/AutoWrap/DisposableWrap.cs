/*
 * Maps Unique.Disposable into Lua so scripts can dispose an existing object, ask whether it is
 * disposed, or disable manual disposal, each with the object at stack position 1. Lua cannot
 * create one, because New always raises an error. DisposeEx is listed on the same table but
 * forwards to the static Unique.ExtendedIDisposable.DisposeEx, passing its argument as a
 * System.IDisposable.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class DisposableWrap
	{
		public DisposableWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] luaMethods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("DisableManualDisposable", DisableManualDisposable),
				new LuaMethod("Dispose", Dispose),
				new LuaMethod("DisposeEx", DisposeEx),
				new LuaMethod("IsDisposed", IsDisposed)
			};
			LuaField[] luaFields = new LuaField[0];
			LuaManager.RegisterLib(L, "Unique.Disposable", typeof(Unique.Disposable), luaMethods, luaFields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// Scripts that call New get a Lua error carrying this message instead of any object.
			LuaDLL.luaL_error(L, "Unique.Disposable class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Unique.Disposable));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DisableManualDisposable(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Unique.Disposable obj = (Unique.Disposable)LuaManager.GetNetObject(L, 1);
				obj.DisableManualDisposable();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Disposable.DisableManualDisposable" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Dispose(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Unique.Disposable obj = (Unique.Disposable)LuaManager.GetNetObject(L, 1);
				obj.Dispose();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Disposable.Dispose" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DisposeEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The cast is to the interface, not to Unique.Disposable, so any object that
				// implements System.IDisposable is accepted here.
				System.IDisposable arg0 = (System.IDisposable)LuaManager.GetNetObject(L, 1);
				Unique.ExtendedIDisposable.DisposeEx(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Disposable.DisposeEx" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsDisposed(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Unique.Disposable obj = (Unique.Disposable)LuaManager.GetNetObject(L, 1);
				bool o = obj.IsDisposed();
				// The result goes back as a Lua boolean, so a script can test it directly in an
				// if.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Disposable.IsDisposed" + count);
			return 0;
		}
	}
}
