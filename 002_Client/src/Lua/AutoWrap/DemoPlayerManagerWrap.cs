/*
 * Exposes DemoPlayerManager to Lua under Client.Character.DemoPlayerManager, with object as the
 * parent type. It registers a zero-argument constructor, two disposal paths, access to the
 * manager's DemoPlayer, a Tick that takes a time value and a read-only Instance field. Instance
 * callbacks expect the manager in slot 1 and require an exact argument count. A mismatch raises a
 * Lua error ending with the count that was received.
 */
using System;
using Lua;
using LuaInterface;
using Client;
using Client.Character;
using Unique;
using JLSGUbWRWlHBPFk832;

namespace Lua.AutoWrap {
	public class DemoPlayerManagerWrap {
		public DemoPlayerManagerWrap() {
		}

		public static void Register(IntPtr L) {
			LuaMethod[] regs = new LuaMethod[]{
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339798), Dispose), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339816), DisposeEx), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343378), GetDemoPlayer), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(38868), Tick), 
			};

			LuaField[] fields = new LuaField[] {
				new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(184008), get_Instance, null), 
			};

			LuaManager.RegisterLib(L, "Client.Character.DemoPlayerManager", typeof(DemoPlayerManager), regs, fields, typeof(object));
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				Client.Character.DemoPlayerManager obj = new Client.Character.DemoPlayerManager();
				LuaManager.Push(L, obj);
				return 1;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343408) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
			LuaManager.Push(L, typeof(DemoPlayerManager));
			return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Dispose(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// Dispose takes only the receiver, so exactly one argument is required.
			if (count == 1) {
				Client.Character.DemoPlayerManager obj = (Client.Character.DemoPlayerManager)LuaManager.GetNetObject(L, 1);
				obj.Dispose();
				return 0;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343528) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int DisposeEx(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
                // Slot 1 is cast to IDisposable rather than DemoPlayerManager, so any disposable
                // object passed here reaches ExtendedIDisposable.DisposeEx.
                System.IDisposable obj = (System.IDisposable)LuaManager.GetNetObject(L, 1);
				Unique.ExtendedIDisposable.DisposeEx(obj);
				return 0;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343656) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetDemoPlayer(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				Client.Character.DemoPlayerManager obj = (Client.Character.DemoPlayerManager)LuaManager.GetNetObject(L, 1);
				Client.Character.DemoPlayer o = obj.GetDemoPlayer();
				// The DemoPlayer returned by the manager is pushed as it is and becomes the call's
				// single result.
				LuaManager.Push(L, o);
				return 1;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343788) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Tick(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				Client.Character.DemoPlayerManager obj = (Client.Character.DemoPlayerManager)LuaManager.GetNetObject(L, 1);
				// The time argument is narrowed from a Lua number to float.
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343928) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L) {
			// Reads no arguments and pushes the static Instance property as the field's value.
			LuaManager.Push(L, DemoPlayerManager.Instance);
			return 1;
        }
	}
}
