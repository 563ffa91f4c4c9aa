/*
 * Exposes DemoRoomUtilityBase to Lua under Client.Character.DemoRoomUtilityBase, with object as
 * the parent type. It registers only a constructor, a type query and a static Dispose, and no
 * fields.
 */
using System;
using Lua;
using LuaInterface;
using Client;
using Client.Character;
using JLSGUbWRWlHBPFk832;

namespace Lua.AutoWrap {
	public class DemoRoomUtilityBaseWrap {
		public DemoRoomUtilityBaseWrap() {
		}

		public static void Register(IntPtr L) {
			LuaMethod[] regs = new LuaMethod[]{
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339798), Dispose), 
			};

			// The empty array means no properties of this type are reachable from Lua.
			LuaField[] fields = new LuaField[] {
			};

			LuaManager.RegisterLib(L, "Client.Character.DemoRoomUtilityBase", typeof(DemoRoomUtilityBase), regs, fields, typeof(object));
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				Client.Character.DemoRoomUtilityBase obj = new Client.Character.DemoRoomUtilityBase();
				LuaManager.Push(L, obj);
				return 1;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(345148) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
			// Ignores any arguments and pushes the Type object as the single result.
			LuaManager.Push(L, typeof(DemoRoomUtilityBase));
			return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Dispose(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// Dispose is called as a static member, so no receiver is expected and the count must
			// be zero. A call that passes the object first therefore raises the error.
			if (count == 0) {
				Client.Character.DemoRoomUtilityBase.Dispose();
				return 0;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(345272) + count);
				return 0;
			}
        }
	}
}
