/*
 * Exposes the skill-deploy container type to Lua by registering a method table and a field table
 * with LuaManager under a fixed class name, with object as the base type. Each callback takes the
 * Lua state, reads its arguments by stack position with the target instance at index 1, calls the
 * matching member on the container, pushes any result and returns how many values it pushed.
 * Register has to run on a state before Lua code can construct the type or reach its indexer, Add,
 * container list or Count.
 */
namespace Lua.AutoWrap {
    using System;
    
    
    public class LuaClientSkillDeployTotalContainerWrap {
        
        public LuaClientSkillDeployTotalContainerWrap() {
        }
        
        /// <summary>
        /// Pairs a looked-up name with each static callback; the Count entry has a null setter, so
        /// Lua gets no write path for it, while container gets both directions.
        /// </summary>
        public static void Register(IntPtr L) {
            Lua.LuaMethod[] reg = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalContainerWrap.New)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalContainerWrap.GetClassType)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(158564), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalContainerWrap.get_Item)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339408), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalContainerWrap.Add))};
            Lua.LuaField[] field = new Lua.LuaField[] {
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(378480), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalContainerWrap.get_container), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalContainerWrap.set_container)),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(377756), new LuaInterface.LuaCSFunction(LuaClientSkillDeployTotalContainerWrap.get_Count), null)};
            // The last argument registers object as the base type, unlike the event wrappers that
            // pass BattleFSMEvent.
            Lua.LuaManager.RegisterLib(L, "Client.BattleFSM.LuaClientSkillDeployTotalContainer", typeof(Client.BattleFSM.LuaClientSkillDeployTotalContainer), reg, field, typeof(object));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L) {
            // The constructor takes no arguments, so any value on the stack is rejected: a call
            // with one argument gives count 1, and that count is appended to the error message.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                Client.BattleFSM.LuaClientSkillDeployTotalContainer obj = new Client.BattleFSM.LuaClientSkillDeployTotalContainer();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(495396) + count));
                // luaL_error raises the Lua error; the return 0 gives this path a result count
                // like every other path.
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.BattleFSM.LuaClientSkillDeployTotalContainer));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Item(IntPtr L) {
            // Unlike New and Add, there is no argument-count check: the instance comes from index
            // 1 and the position from index 2, so a missing argument fails inside the lookup
            // rather than with a count message.
            Client.BattleFSM.LuaClientSkillDeployTotalContainer obj = ((Client.BattleFSM.LuaClientSkillDeployTotalContainer)(Lua.LuaManager.GetNetObject(L, 1)));
            // The int cast drops any fractional part, so a Lua index of 2.9 reaches the indexer as
            // 2.
            int arg0 = ((int)(Lua.LuaManager.GetNumber(L, 2)));
            Client.BattleFSM.LuaClientSkillDeployTotal o = obj[arg0];
            Lua.LuaManager.Push(L, o);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add(IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Needs exactly the container at index 1 and the item at index 2; Add pushes nothing,
            // hence the 0 result.
            if ((count == 2)) {
                Client.BattleFSM.LuaClientSkillDeployTotalContainer obj = ((Client.BattleFSM.LuaClientSkillDeployTotalContainer)(Lua.LuaManager.GetNetObject(L, 1)));
                Client.BattleFSM.LuaClientSkillDeployTotal arg0 = ((Client.BattleFSM.LuaClientSkillDeployTotal)(Lua.LuaManager.GetNetObject(L, 2)));
                obj.Add(arg0);
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(495550) + count));
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_container(IntPtr L) {
            // Field accessors fetch the instance with GetLuaObject instead of GetNetObject and
            // raise a Lua error if that gives null.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(378790));
            }
            Client.BattleFSM.LuaClientSkillDeployTotalContainer self = ((Client.BattleFSM.LuaClientSkillDeployTotalContainer)(o));
            // container is a list, so the generic Push overload is used with the element type.
            Lua.LuaManager.Push<Client.BattleFSM.LuaClientSkillDeployTotal>(L, self.container);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_container(IntPtr L) {
            // Setters take the new value from index 3; index 2 is not read, so the value must sit
            // in the third slot.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(378872));
            }
            ((Client.BattleFSM.LuaClientSkillDeployTotalContainer)(o)).container = ((System.Collections.Generic.List<Client.BattleFSM.LuaClientSkillDeployTotal>)(Lua.LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Count(IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482776));
            }
            Client.BattleFSM.LuaClientSkillDeployTotalContainer self = ((Client.BattleFSM.LuaClientSkillDeployTotalContainer)(o));
            // Count only has this getter; its value comes straight from the instance on each read.
            Lua.LuaManager.Push(L, self.Count);
            return 1;
        }
    }
}
