/*
 * Exposes Client.PlayerUnitTools to Lua under that name. It binds a parameterless constructor, a
 * type query and two static lookups that return Client.StageUnits.PlayerUnit objects. Each
 * callback checks the Lua argument count, calls the static method and pushes its result, raising a
 * Lua error with the count on any mismatch.
 */
using Client;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {
    public class PlayerUnitToolsWrap {
        public PlayerUnitToolsWrap() {}
        
        public static void Register(System.IntPtr L) {
            LuaMethod[] reg = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("GetHostPlayerUnit", GetHostPlayerUnit),
                new LuaMethod("GetPlayerUnit", GetPlayerUnit)
            };
            
            LuaField[] fields = new LuaField[0];
            
            LuaManager.RegisterLib(L, "Client.PlayerUnitTools", typeof(PlayerUnitTools), reg, fields, typeof(object));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            // Only a zero-argument call is accepted; New(1) reaches luaL_error with args count 1.
            if (count == 0) {
                PlayerUnitTools obj = new PlayerUnitTools();
                LuaManager.Push(L, obj);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerUnitTools.New, args count: " + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            LuaManager.Push(L, typeof(PlayerUnitTools));
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetHostPlayerUnit(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            // The lookup runs on every call and nothing is cached, so Lua gets whatever unit
            // GetHostPlayerUnit returns at that moment.
            if (count == 0) {
                Client.StageUnits.PlayerUnit o = Client.PlayerUnitTools.GetHostPlayerUnit();
                LuaManager.Push(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerUnitTools.GetHostPlayerUnit, args count: " + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetPlayerUnit(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1) {
                // The unit key is a Lua number truncated to int, so GetPlayerUnit(7.0) and
                // GetPlayerUnit(7.9) both query 7.
                int p1 = (int)LuaManager.GetNumber(L, 1);
                Client.StageUnits.PlayerUnit o = Client.PlayerUnitTools.GetPlayerUnit(p1);
                LuaManager.Push(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerUnitTools.GetPlayerUnit, args count: " + count);
            return 0;
        }
        
    }
}
