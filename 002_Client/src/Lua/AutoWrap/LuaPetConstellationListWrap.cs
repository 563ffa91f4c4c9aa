/*
 * Exposes LuaPetConstellationList to Lua as a list of ConstellationInfo with Add, Clear, Count and
 * Get, alongside the constructor and type query. Each list call first checks its exact argument
 * count, with the list itself counted as slot 1, and a mismatch raises an error that reports the
 * count received. Register must run on a Lua state before these callbacks can be reached, and it
 * registers no fields.
 */
namespace Lua.AutoWrap {
    using Client;
    using LuaInterface;
    using System;

    public class LuaPetConstellationListWrap {
        public LuaPetConstellationListWrap() {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Add(IntPtr L) {
            // Add needs the list in slot 1 and a ConstellationInfo in slot 2; a call without the
            // item has a count of 1 and errors. It returns no results.
            int num = LuaDLL.lua_gettop(L);
            if (num != 2) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503540) + num);
                return 0;
            }
            LuaPetConstellationList netObject = (LuaPetConstellationList) LuaManager.GetNetObject(L, 1);
            ConstellationInfo info2 = (ConstellationInfo) LuaManager.GetNetObject(L, 2);
            netObject.Add(info2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Clear(IntPtr L) {
            // Clear takes only the list, so list:Clear(x) has a count of 2 and errors.
            int num = LuaDLL.lua_gettop(L);
            if (num != 1) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503672) + num);
                return 0;
            }
            LuaPetConstellationList netObject = (LuaPetConstellationList) LuaManager.GetNetObject(L, 1);
            netObject.Clear();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Count(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503808) + num);
                return 0;
            }
            int num2 = ((LuaPetConstellationList) LuaManager.GetNetObject(L, 1)).Count();
            // The count goes back to Lua as a number, giving one result.
            LuaDLL.lua_pushnumber(L, num2);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Get(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num != 2) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503944) + num);
                return 0;
            }
            LuaPetConstellationList netObject = (LuaPetConstellationList) LuaManager.GetNetObject(L, 1);
            // The index is truncated to int before Get, so 1.8 becomes 1. The index base and the
            // out-of-range behavior are decided by LuaPetConstellationList.Get.
            int index = (int) LuaManager.GetNumber(L, 2);
            ConstellationInfo obj = netObject.Get(index);
            LuaManager.Push(L, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(LuaPetConstellationList));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0) {
                LuaPetConstellationList list = new LuaPetConstellationList();
                LuaManager.Push(L, list);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503408) + num);
            return 0;
        }

        public static void Register(IntPtr L) {
            // Registers six methods: New and GetClassType, then Add, Clear, Count and Get. The
            // last four use the same name keys as the equip-info list wrapper.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(LuaPetConstellationListWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(LuaPetConstellationListWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339408), new LuaCSFunction(LuaPetConstellationListWrap.Add)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(57140), new LuaCSFunction(LuaPetConstellationListWrap.Clear)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(377756), new LuaCSFunction(LuaPetConstellationListWrap.Count)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503398), new LuaCSFunction(LuaPetConstellationListWrap.Get)) };
            // The list has no fields visible to Lua, so an empty array is passed.
            LuaField[] fields = new LuaField[0];
            LuaManager.RegisterLib(L, "Client.LuaPetConstellationList", typeof(LuaPetConstellationList), methods, fields, typeof(object));
        }
    }
}
