/*
 * Exposes LuaPVPStatisticsData to Lua with a constructor, a type query, and the two array fields
 * buleData and redData, each holding LuaStatisticsData entries. Register binds these callbacks
 * under "Client.LuaPVPStatisticsData". The field callbacks read the object from stack slot 1, and
 * the setters read the new array from slot 3.
 */
namespace Lua.AutoWrap {
    using Client;
    using LuaInterface;
    using System;

    public class LuaPVPStatisticsDataWrap {
        public LuaPVPStatisticsDataWrap() {
        }

        public static void Register(IntPtr L) {
            // Only two methods are registered, so Lua sees no other calls on this type; each of
            // the two fields pairs a getter with a setter.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(LuaPVPStatisticsDataWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(LuaPVPStatisticsDataWrap.GetClassType)) };
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502918), new LuaCSFunction(LuaPVPStatisticsDataWrap.get_buleData), new LuaCSFunction(LuaPVPStatisticsDataWrap.set_buleData)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502938), new LuaCSFunction(LuaPVPStatisticsDataWrap.get_redData), new LuaCSFunction(LuaPVPStatisticsDataWrap.set_redData)) };
            LuaManager.RegisterLib(L, "Client.LuaPVPStatisticsData", typeof(LuaPVPStatisticsData), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(LuaPVPStatisticsData));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_buleData(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503082));
            }
            LuaPVPStatisticsData info2 = (LuaPVPStatisticsData) luaObject;
            // The generic Push overload is called with LuaStatisticsData as the element type, so
            // the whole array goes back to Lua as one result.
            LuaManager.Push<LuaStatisticsData>(L, info2.buleData);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_redData(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503242));
            }
            LuaPVPStatisticsData info2 = (LuaPVPStatisticsData) luaObject;
            LuaManager.Push<LuaStatisticsData>(L, info2.redData);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0) {
                // With no arguments a new instance is pushed; any count above zero raises an error
                // ending in that count.
                LuaPVPStatisticsData info = new LuaPVPStatisticsData();
                LuaManager.Push(L, info);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(502956) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_buleData(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503162));
            }
            LuaPVPStatisticsData info2 = (LuaPVPStatisticsData) luaObject;
            // The value in slot 3 is cast to the array type as a whole and replaces the field
            // reference; an object of another type throws InvalidCastException.
            info2.buleData = (LuaStatisticsData[]) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_redData(IntPtr L) {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(503320));
            }
            LuaPVPStatisticsData info2 = (LuaPVPStatisticsData) luaObject;
            // redData is assigned independently of buleData, and no length check ties the two, so
            // the two sides may hold arrays of different sizes.
            info2.redData = (LuaStatisticsData[]) LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
