/*
 * Exposes LuaPetEquipInfoList to Lua as a list of LuaOneTeamPetEquipInfo entries, with New and
 * GetClassType plus Add, Clear, Count and Get, each of which checks for an exact argument count.
 * Each list call reads the list from slot 1, so the caller must use a colon call or pass the list
 * explicitly as the first argument. A count mismatch errors with the count received, and Register
 * binds everything under "Client.LuaPetEquipInfoList".
 */
namespace Lua.AutoWrap {
    using Client;
    using LuaInterface;
    using System;

    public class LuaPetEquipInfoListWrap {
        public LuaPetEquipInfoListWrap() {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Add(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num != 2) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(504200) + num);
                return 0;
            }
            LuaPetEquipInfoList netObject = (LuaPetEquipInfoList) LuaManager.GetNetObject(L, 1);
            // Slot 2 must hold a LuaOneTeamPetEquipInfo; it is handed straight to the list's Add,
            // and nothing is returned to Lua.
            LuaOneTeamPetEquipInfo info2 = (LuaOneTeamPetEquipInfo) LuaManager.GetNetObject(L, 2);
            netObject.Add(info2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Clear(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(504324) + num);
                return 0;
            }
            // The list in slot 1 is emptied in place; the callback returns no results.
            LuaPetEquipInfoList netObject = (LuaPetEquipInfoList) LuaManager.GetNetObject(L, 1);
            netObject.Clear();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Count(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(504452) + num);
                return 0;
            }
            // The count is pushed as a Lua number, giving one result.
            int num2 = ((LuaPetEquipInfoList) LuaManager.GetNetObject(L, 1)).Count();
            LuaDLL.lua_pushnumber(L, num2);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Get(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num != 2) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(504580) + num);
                return 0;
            }
            LuaPetEquipInfoList netObject = (LuaPetEquipInfoList) LuaManager.GetNetObject(L, 1);
            // The index is truncated to int, so 0.5 reads entry 0; range handling is left to
            // LuaPetEquipInfoList.Get.
            int index = (int) LuaManager.GetNumber(L, 2);
            LuaOneTeamPetEquipInfo obj = netObject.Get(index);
            // The entry from Get is pushed as the single result.
            LuaManager.Push(L, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(LuaPetEquipInfoList));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0) {
                // Only a call with an empty stack reaches this line and gets a new empty list; any
                // argument leads to the error below.
                LuaPetEquipInfoList list = new LuaPetEquipInfoList();
                LuaManager.Push(L, list);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(504076) + num);
            return 0;
        }

        public static void Register(IntPtr L) {
            // Uses the same name keys for New, GetClassType, Add, Clear, Count and Get as the
            // constellation list wrapper.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(LuaPetEquipInfoListWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(LuaPetEquipInfoListWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339408), new LuaCSFunction(LuaPetEquipInfoListWrap.Add)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(57140), new LuaCSFunction(LuaPetEquipInfoListWrap.Clear)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(377756), new LuaCSFunction(LuaPetEquipInfoListWrap.Count)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503398), new LuaCSFunction(LuaPetEquipInfoListWrap.Get)) };
            LuaField[] fields = new LuaField[0];
            LuaManager.RegisterLib(L, "Client.LuaPetEquipInfoList", typeof(LuaPetEquipInfoList), methods, fields, typeof(object));
        }
    }
}
