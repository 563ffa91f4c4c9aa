/*
 * Exposes a monster-death event type to Lua with BattleFSMEvent as its registered base. Lua cannot
 * construct it through New, which always raises an error; instances come from the static Create
 * factory taking two integers. Dispose, DisposeEx and OnPreRecycle each forward to the instance,
 * and NPCTemplateID and LastAttackerID can be read and written as ints. A script would typically
 * call Create, read or set the two IDs, then release the object through one of the dispose calls.
 */
namespace Lua.AutoWrap {
    using System;
    
    
    public class LuaMonsterDeadEventWrap {
        
        public LuaMonsterDeadEventWrap() {
        }
        
        public static void Register(IntPtr L) {
            // Besides New and GetClassType, this table adds Create, Dispose, DisposeEx and
            // OnPreRecycle, so the lifecycle calls are reachable from Lua.
            Lua.LuaMethod[] reg = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.New)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.GetClassType)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(493878), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.Create)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339798), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.Dispose)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339816), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.DisposeEx)),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(493894), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.OnPreRecycle))};
            Lua.LuaField[] field = new Lua.LuaField[] {
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496892), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.get_NPCTemplateID), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.set_NPCTemplateID)),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496922), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.get_LastAttackerID), new LuaInterface.LuaCSFunction(LuaMonsterDeadEventWrap.set_LastAttackerID))};
            Lua.LuaManager.RegisterLib(L, "Client.BattleFSM.LuaMonsterDeadEvent", typeof(Client.BattleFSM.LuaMonsterDeadEvent), reg, field, typeof(Client.BattleFSM.BattleFSMEvent));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L) {
            // New raises a Lua error on every call, whatever is on the stack, so Lua has to use
            // Create.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(496954));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.BattleFSM.LuaMonsterDeadEvent));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Create(IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Create wants exactly two numbers; each is cast to int, dropping any fraction, so
            // 10.7 and 3 reach the factory as 10 and 3.
            if ((count == 2)) {
                int arg0 = ((int)(Lua.LuaManager.GetNumber(L, 1)));
                int arg1 = ((int)(Lua.LuaManager.GetNumber(L, 2)));
                // The factory is static, so no instance is read from the stack; the event it
                // returns is pushed as the single result.
                Client.BattleFSM.LuaMonsterDeadEvent o = Client.BattleFSM.LuaMonsterDeadEvent.Create(arg0, arg1);
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(497116) + count));
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Dispose(IntPtr L) {
            // Takes only the event at index 1 and calls its own Dispose; nothing is pushed back.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                Client.BattleFSM.LuaMonsterDeadEvent obj = ((Client.BattleFSM.LuaMonsterDeadEvent)(Lua.LuaManager.GetNetObject(L, 1)));
                obj.Dispose();
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(497246) + count));
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int DisposeEx(IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Index 1 is cast to IDisposable, not to the event type, so any managed object
                // that implements it can be passed to the static DisposeEx helper.
                System.IDisposable arg0 = ((System.IDisposable)(Lua.LuaManager.GetNetObject(L, 1)));
                Unique.ExtendedIDisposable.DisposeEx(arg0);
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(497378) + count));
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int OnPreRecycle(IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Forwards to the instance's OnPreRecycle with no extra arguments and pushes
                // nothing.
                Client.BattleFSM.LuaMonsterDeadEvent obj = ((Client.BattleFSM.LuaMonsterDeadEvent)(Lua.LuaManager.GetNetObject(L, 1)));
                obj.OnPreRecycle();
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(497514) + count));
                return 0;
            }
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_NPCTemplateID(IntPtr L) {
            // A null instance raises a Lua error; otherwise NPCTemplateID is pushed as one result.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(497656));
            }
            Client.BattleFSM.LuaMonsterDeadEvent self = ((Client.BattleFSM.LuaMonsterDeadEvent)(o));
            Lua.LuaManager.Push(L, self.NPCTemplateID);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_NPCTemplateID(IntPtr L) {
            // As in the other setters, the value is at index 3 and goes through GetNumber with an
            // int cast, so 42.9 is stored as 42.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(497746));
            }
            ((Client.BattleFSM.LuaMonsterDeadEvent)(o)).NPCTemplateID = ((int)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_LastAttackerID(IntPtr L) {
            // Reads LastAttackerID the same way as NPCTemplateID.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(497836));
            }
            Client.BattleFSM.LuaMonsterDeadEvent self = ((Client.BattleFSM.LuaMonsterDeadEvent)(o));
            Lua.LuaManager.Push(L, self.LastAttackerID);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_LastAttackerID(IntPtr L) {
            // Writes LastAttackerID from index 3 with the same int truncation as the other ID
            // setter.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(497928));
            }
            ((Client.BattleFSM.LuaMonsterDeadEvent)(o)).LastAttackerID = ((int)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }
    }
}
