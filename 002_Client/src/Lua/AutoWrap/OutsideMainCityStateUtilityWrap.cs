/*
 * Exposes Client.InGameFSM.OutsideMainCityStateUtility to Lua: a parameterless constructor, four
 * instance methods that take no arguments beyond the receiver, and a static Instance property that
 * Lua can both read and write. Each instance method takes its receiver from stack slot 1 through
 * GetNetObject, calls the matching C# method and pushes nothing. Because Instance is static, a Lua
 * assignment replaces the value seen by every C# caller of OutsideMainCityStateUtility.Instance.
 */
namespace Lua.AutoWrap {
    using Lua;
    
    
    public class OutsideMainCityStateUtilityWrap {
        
        public OutsideMainCityStateUtilityWrap() {
            Obfuscation.Guard.Init();
        }
        
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] reg = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(157220), new LuaInterface.LuaCSFunction(New)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(557080), new LuaInterface.LuaCSFunction(CreateMementos)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(38630), new LuaInterface.LuaCSFunction(OnEnter)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(426324), new LuaInterface.LuaCSFunction(OnExit)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(557112), new LuaInterface.LuaCSFunction(TmpCheckHostPlayerState))};
            // Instance is the only field, and the only one in this file with both a getter and a
            // setter delegate.
            Lua.LuaField[] field = new Lua.LuaField[] {
                    new Lua.LuaField(Obfuscation.StringTable.Get(184008), new LuaInterface.LuaCSFunction(get_Instance), new LuaInterface.LuaCSFunction(set_Instance))};
            Lua.LuaManager.RegisterLib(L, "Client.InGameFSM.OutsideMainCityStateUtility", typeof(Client.InGameFSM.OutsideMainCityStateUtility), reg, field, typeof(object));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // New accepts no arguments; any count other than zero raises a Lua error with the
            // count appended.
            if ((count == 0)) {
                Client.InGameFSM.OutsideMainCityStateUtility obj = new Client.InGameFSM.OutsideMainCityStateUtility();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(557162) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.InGameFSM.OutsideMainCityStateUtility));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int CreateMementos(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // A count of 1 means just the receiver, so a dot-syntax call with no argument gives 0
            // and raises the error.
            if ((count == 1)) {
                Client.InGameFSM.OutsideMainCityStateUtility obj = ((Client.InGameFSM.OutsideMainCityStateUtility)(Lua.LuaManager.GetNetObject(L, 1)));
                // The result of CreateMementos, if any, is not pushed back to Lua.
                obj.CreateMementos();
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(557302) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int OnEnter(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Same shape as CreateMementos: receiver at slot 1, no further arguments, no return
            // values.
            if ((count == 1)) {
                Client.InGameFSM.OutsideMainCityStateUtility obj = ((Client.InGameFSM.OutsideMainCityStateUtility)(Lua.LuaManager.GetNetObject(L, 1)));
                obj.OnEnter();
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(557464) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int OnExit(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Same shape again; nothing in this wrapper calls OnEnter or OnExit in any order,
            // which is left to the Lua caller.
            if ((count == 1)) {
                Client.InGameFSM.OutsideMainCityStateUtility obj = ((Client.InGameFSM.OutsideMainCityStateUtility)(Lua.LuaManager.GetNetObject(L, 1)));
                obj.OnExit();
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(557612) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int TmpCheckHostPlayerState(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Same receiver-only pattern as the methods above.
            if ((count == 1)) {
                Client.InGameFSM.OutsideMainCityStateUtility obj = ((Client.InGameFSM.OutsideMainCityStateUtility)(Lua.LuaManager.GetNetObject(L, 1)));
                obj.TmpCheckHostPlayerState();
                return 0;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(557758) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Instance(System.IntPtr L) {
            // Pushes the current static value as it stands at the time of the read.
            Lua.LuaManager.Push(L, Client.InGameFSM.OutsideMainCityStateUtility.Instance);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Instance(System.IntPtr L) {
            // The new value is read from slot 3, the position of the value in a (table, key,
            // value) assignment call, and is cast directly, so a non-null object of another type
            // throws InvalidCastException.
            Client.InGameFSM.OutsideMainCityStateUtility.Instance = ((Client.InGameFSM.OutsideMainCityStateUtility)(Lua.LuaManager.GetNetObject(L, 3)));
            return 0;
        }
    }
}
