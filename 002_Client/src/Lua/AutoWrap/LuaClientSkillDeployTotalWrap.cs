/*
 * Registers the skill-deploy total type with Lua: one class table holding the constructor, a
 * class-type getter and Add, plus read/write accessors for two lists and a name string. Callbacks
 * read arguments by stack position, with the instance at index 1 for methods and accessors and the
 * new value at index 3 for setters. Each callback converts Lua values to the C# member's type, or
 * the reverse, before pushing, and returns the number of values it left for Lua. Objects built
 * here are the items the container wrapper's Add takes.
 */
namespace Lua.AutoWrap {
    using System;
    
    
    public class LuaClientSkillDeployTotalWrap {
        
        public LuaClientSkillDeployTotalWrap() {
        }
        
        /// <summary>
        /// All three fields get both a getter and a setter, so Lua can replace whole lists and the
        /// name, not only read them.
        /// </summary>
        public static void Register(IntPtr L) {
            Lua.LuaMethod[] reg = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.New)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.GetClassType)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339408), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.Add))};
            Lua.LuaField[] field = new Lua.LuaField[] {
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(495704), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.get_skillDeployValues), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.set_skillDeployValues)),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(495742), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.get_skillDeployIndexs), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.set_skillDeployIndexs)),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(495780), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.get_deployName), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalWrap.set_deployName))};
            // object is passed as the base type, as for the container.
            Lua.LuaManager.RegisterLib(L, "Client.BattleFSM.LuaClientSkillDeployTotal", typeof(Client.BattleFSM.LuaClientSkillDeployTotal), reg, field, typeof(object));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L) {
            // Construction takes no arguments; any value on the stack raises an error carrying the
            // count, for example 2 when two values are passed.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                Client.BattleFSM.LuaClientSkillDeployTotal obj = new Client.BattleFSM.LuaClientSkillDeployTotal();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(495804) + count));
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.BattleFSM.LuaClientSkillDeployTotal));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add(IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                // Instance at index 1 and a LuaSkillDeployInfo at index 2; the explicit cast
                // throws if index 2 holds another managed type.
                Client.BattleFSM.LuaClientSkillDeployTotal obj = ((Client.BattleFSM.LuaClientSkillDeployTotal)(Lua.LuaManager.GetNetObject(L, 1)));
                Client.BattleFSM.LuaSkillDeployInfo arg0 = ((Client.BattleFSM.LuaSkillDeployInfo)(Lua.LuaManager.GetNetObject(L, 2)));
                obj.Add(arg0);
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(495940) + count));
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_skillDeployValues(IntPtr L) {
            // GetLuaObject returns null for a missing instance, which becomes a Lua error before
            // the cast is reached.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496076));
            }
            Client.BattleFSM.LuaClientSkillDeployTotal self = ((Client.BattleFSM.LuaClientSkillDeployTotal)(o));
            // skillDeployValues is a list of LuaSkillDeployInfo, so it goes through the generic
            // Push overload keyed by element type.
            Lua.LuaManager.Push<Client.BattleFSM.LuaSkillDeployInfo>(L, self.skillDeployValues);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_skillDeployValues(IntPtr L) {
            // The whole list is replaced by the object at index 3, cast to List of
            // LuaSkillDeployInfo; the old list is not merged.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496174));
            }
            ((Client.BattleFSM.LuaClientSkillDeployTotal)(o)).skillDeployValues = ((System.Collections.Generic.List<Client.BattleFSM.LuaSkillDeployInfo>)(Lua.LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_skillDeployIndexs(IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496272));
            }
            Client.BattleFSM.LuaClientSkillDeployTotal self = ((Client.BattleFSM.LuaClientSkillDeployTotal)(o));
            // skillDeployIndexs is pushed with the plain Push overload, not the generic one used
            // for the values list.
            Lua.LuaManager.Push(L, self.skillDeployIndexs);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_skillDeployIndexs(IntPtr L) {
            // GetList_Int32 builds the int list from index 3, so Lua passes its value where
            // setters expect it, not at index 2.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496370));
            }
            ((Client.BattleFSM.LuaClientSkillDeployTotal)(o)).skillDeployIndexs = Lua.LuaManager.GetList_Int32(L, 3);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_deployName(IntPtr L) {
            // deployName is pushed through the plain Push overload as the instance holds it.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496468));
            }
            Client.BattleFSM.LuaClientSkillDeployTotal self = ((Client.BattleFSM.LuaClientSkillDeployTotal)(o));
            Lua.LuaManager.Push(L, self.deployName);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_deployName(IntPtr L) {
            // GetString reads index 3 and the result replaces deployName outright.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496552));
            }
            ((Client.BattleFSM.LuaClientSkillDeployTotal)(o)).deployName = Lua.LuaManager.GetString(L, 3);
            return 0;
        }
    }
}
