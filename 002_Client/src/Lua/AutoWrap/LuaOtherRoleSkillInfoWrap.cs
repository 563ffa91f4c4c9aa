/*
 * Exposes LuaOtherRoleSkillInfo to Lua scripts as a class with a constructor, a type query, an
 * Equip call and seven read/write fields. Register must run on a Lua state before any other
 * callback here can be reached, because it binds them to member names under
 * "Client.BattleFSM.LuaOtherRoleSkillInfo". Each callback reads its arguments from the Lua stack,
 * casts them, touches one member of the wrapped object, and returns how many values it pushed
 * back. The field getters and setters all take the object from stack slot 1, and a setter takes
 * its new value from slot 3.
 */
namespace Lua.AutoWrap {
    using System;
    using Client;
    using Client.BattleFSM;
    using LuaInterface;

    public class LuaOtherRoleSkillInfoWrap {
        public LuaOtherRoleSkillInfoWrap() {
        }

        /// <summary>
        /// Builds a table of three methods and a table of seven getter/setter pairs, with each name
        /// fetched by numeric key, then passes both to RegisterLib with the runtime type so that
        /// Lua lookups resolve to these static callbacks. The keys used for New and GetClassType
        /// are the same ones the other wrappers here use.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(492586), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.Equip)) };
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501176), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.get_skillIds), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.set_skillIds)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501196), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.get_skillLevels), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.set_skillLevels)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501222), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.get_usedIndex), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.set_usedIndex)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501244), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.get_skillDeployTotals), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.set_skillDeployTotals)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501282), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.get_skillDeployTotalIndexs), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.set_skillDeployTotalIndexs)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501330), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.get_selfSpellsId), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.set_selfSpellsId)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501358), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.get_selfSpellsStar), new LuaCSFunction(LuaOtherRoleSkillInfoWrap.set_selfSpellsStar)) };
            LuaManager.RegisterLib(L, "Client.BattleFSM.LuaOtherRoleSkillInfo", typeof(LuaOtherRoleSkillInfo), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Equip(IntPtr L) {
            // Equip expects exactly two stack values: the wrapped object in slot 1 (the self of a
            // colon call) and a PlayerInfo in slot 2. Any other count raises a Lua error whose
            // message ends with the count received, so a call that omits the player reports 1.
            int num = LuaDLL.lua_gettop(L);
            if (num != 2) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501518) + num);
                return 0;
            }
            // Both slots are cast directly, so a managed object of the wrong type throws
            // InvalidCastException instead of producing a Lua error.
            LuaOtherRoleSkillInfo netObject = (LuaOtherRoleSkillInfo) LuaManager.GetNetObject(L, 1);
            PlayerInfo info2 = (PlayerInfo) LuaManager.GetNetObject(L, 2);
            netObject.Equip(info2);
            // Equip pushes nothing, so Lua receives no results.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            // Does no argument check: it pushes the managed Type object as the single result, and
            // any arguments are ignored.
            LuaManager.Push(L, typeof(LuaOtherRoleSkillInfo));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_selfSpellsId(IntPtr L) {
            // If slot 1 yields no object, a Lua error is raised with the message for this field
            // before the cast is reached.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502558));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            // Like the other int-list fields, selfSpellsId is only ever replaced by its setter
            // through GetList_Int32, so a read returns whatever list the last assignment stored.
            LuaManager.Push(L, info2.selfSpellsId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_selfSpellsStar(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502734));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            LuaManager.Push(L, info2.selfSpellsStar);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_skillDeployTotalIndexs(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502342));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            LuaManager.Push(L, info2.skillDeployTotalIndexs);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_skillDeployTotals(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502146));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            // skillDeployTotals is the only field here that holds an object rather than an int
            // list or a number; its setter expects a LuaClientSkillDeployTotalContainer.
            LuaManager.Push(L, info2.skillDeployTotals);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_skillIds(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501650));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            LuaManager.Push(L, info2.skillIds);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_skillLevels(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501810));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            LuaManager.Push(L, info2.skillLevels);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_usedIndex(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501982));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            // usedIndex is a plain int, so it goes back to Lua as a number.
            LuaManager.Push(L, info2.usedIndex);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            // New accepts no arguments: with an empty stack it creates a default instance and
            // returns it as one result. A call with any argument, such as Class:New() where the
            // class table becomes self, has a count of 1 and raises an error ending in that count.
            int num = LuaDLL.lua_gettop(L);
            if (num == 0) {
                LuaOtherRoleSkillInfo info = new LuaOtherRoleSkillInfo();
                LuaManager.Push(L, info);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501390) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_selfSpellsId(IntPtr L) {
            // Setters read the object from slot 1 and the assigned value from slot 3; slot 2 is
            // not read. GetList_Int32 builds the list from slot 3, and the assignment replaces the
            // field reference instead of editing the old list.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502646));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            info2.selfSpellsId = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_selfSpellsStar(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502826));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            info2.selfSpellsStar = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_skillDeployTotalIndexs(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502450));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            info2.skillDeployTotalIndexs = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_skillDeployTotals(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502244));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            // The cast requires a LuaClientSkillDeployTotalContainer in slot 3; any other managed
            // type throws InvalidCastException.
            info2.skillDeployTotals = (LuaClientSkillDeployTotalContainer) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_skillIds(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501730));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            info2.skillIds = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_skillLevels(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(501896));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            info2.skillLevels = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_usedIndex(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502064));
            }
            LuaOtherRoleSkillInfo info2 = (LuaOtherRoleSkillInfo) luaObject;
            // The int cast truncates the Lua number toward zero, so assigning 2.9 stores 2 and
            // -1.5 stores -1.
            info2.usedIndex = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
