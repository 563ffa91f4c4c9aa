/*
 * Exposes an exit-stage event type to Lua, registered with BattleFSMEvent as its base type, so it
 * goes into the same registration scheme as the other battle-state events. Lua can construct it
 * from a single boolean, ask for its class type and read the IsServerError flag, which it cannot
 * write.
 */
namespace Lua.AutoWrap {
    using System;
    
    
    public class LuaExitStageServerReEventWrap {
        
        public LuaExitStageServerReEventWrap() {
        }
        
        public static void Register(IntPtr L) {
            Lua.LuaMethod[] reg = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaInterface.LuaCSFunction(LuaExitStageServerReEventWrap.New)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaInterface.LuaCSFunction(LuaExitStageServerReEventWrap.GetClassType))};
            // IsServerError has a null setter, so the flag is fixed by the constructor argument
            // for Lua callers.
            Lua.LuaField[] field = new Lua.LuaField[] {
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496636), new LuaInterface.LuaCSFunction(LuaExitStageServerReEventWrap.get_IsServerError), null)};
            // Registering BattleFSMEvent as the base links this class table to the event base type
            // instead of object.
            Lua.LuaManager.RegisterLib(L, "Client.BattleFSM.LuaExitStageServerReEvent", typeof(Client.BattleFSM.LuaExitStageServerReEvent), reg, field, typeof(Client.BattleFSM.BattleFSMEvent));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Exactly one argument is accepted: index 1 goes through GetBoolean and into the
            // constructor; zero or two values raise an error with that count.
            if ((count == 1)) {
                bool arg0 = Lua.LuaManager.GetBoolean(L, 1);
                Client.BattleFSM.LuaExitStageServerReEvent obj = new Client.BattleFSM.LuaExitStageServerReEvent(arg0);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496666) + count));
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.BattleFSM.LuaExitStageServerReEvent));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_IsServerError(IntPtr L) {
            // Same null check as the other accessors; the value comes back as a single pushed
            // result.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496802));
            }
            Client.BattleFSM.LuaExitStageServerReEvent self = ((Client.BattleFSM.LuaExitStageServerReEvent)(o));
            Lua.LuaManager.Push(L, self.IsServerError);
            return 1;
        }
    }
}
