/*
 * Exposes Client.GameEvent.OnFishCompleteOnceEvent to Lua with GameEventArgs as its registered
 * base, so scripts can construct the event from a boolean and then add loot entries to it. Only
 * New, GetClassType and AddLootItems are registered, and no fields.
 */
namespace Lua.AutoWrap {
    using Lua;
    
    
    public class OnFishCompleteOnceEventWrap {
        
        public OnFishCompleteOnceEventWrap() {
            Obfuscation.Guard.Init();
        }
        
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] reg = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(157220), new LuaInterface.LuaCSFunction(New)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(556770), new LuaInterface.LuaCSFunction(AddLootItems))};
            // The empty field array means no properties of the event are exposed from this
            // wrapper.
            Lua.LuaField[] field = new Lua.LuaField[0];
            Lua.LuaManager.RegisterLib(L, "Client.GameEvent.OnFishCompleteOnceEvent", typeof(Client.GameEvent.OnFishCompleteOnceEvent), reg, field, typeof(Client.GameEventArgs));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // New takes exactly one argument, read as a boolean and passed to the constructor.
            if ((count == 1)) {
                bool success = Lua.LuaManager.GetBoolean(L, 1);
                Client.GameEvent.OnFishCompleteOnceEvent obj = new Client.GameEvent.OnFishCompleteOnceEvent(success);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(556798) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.GameEvent.OnFishCompleteOnceEvent));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int AddLootItems(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Three stack slots are expected: the event at slot 1 (the receiver under colon-call
            // syntax), then two numbers.
            if ((count == 3)) {
                // The direct cast throws InvalidCastException if slot 1 holds a non-null object of
                // another type.
                Client.GameEvent.OnFishCompleteOnceEvent obj = ((Client.GameEvent.OnFishCompleteOnceEvent)(Lua.LuaManager.GetNetObject(L, 1)));
                // Both numbers are truncated to int, so 3.9 is passed as 3.
                int name = ((int)(Lua.LuaManager.GetNumber(L, 2)));
                int numb = ((int)(Lua.LuaManager.GetNumber(L, 3)));
                obj.AddLootItems(name, numb);
                // Nothing is pushed, so the Lua call returns no values.
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(556930) + count));
            }
            return 0;
        }
    }
}
