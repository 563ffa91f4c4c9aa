/*
 * Exposes Client.PlayerSpellTools to Lua under that name. Register binds a constructor, a type
 * query and two static attention checks. Each callback reads its arguments from the Lua stack,
 * checks the argument count, calls into PlayerSpellTools and pushes one result. Register must run
 * against a Lua state before scripts can call these entries.
 */
using Client;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {
    public class PlayerSpellToolsWrap {
        public PlayerSpellToolsWrap() {}
        
        public static void Register(System.IntPtr L) {
            LuaMethod[] reg = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("IsSpellNeedAttention", IsSpellNeedAttention),
                new LuaMethod("IsSpellNeedAttentionByType", IsSpellNeedAttentionByType)
            };
            
            LuaField[] fields = new LuaField[0];
            
            LuaManager.RegisterLib(L, "Client.PlayerSpellTools", typeof(PlayerSpellTools), reg, fields, typeof(object));
        }
        
        /// <summary>
        /// Native Lua calls this through a function pointer, so it is static and carries the AOT
        /// callback attribute. The int it returns is the number of values left on the stack, here
        /// the single new object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 0) {
                PlayerSpellTools obj = new PlayerSpellTools();
                LuaManager.Push(L, obj);
                return 1;
            }
            
            // luaL_error raises a Lua error that reports the received argument count; the return 0
            // only satisfies the C# signature.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerSpellTools.New, args count: " + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            LuaManager.Push(L, typeof(PlayerSpellTools));
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsSpellNeedAttention(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 0) {
                bool o = Client.PlayerSpellTools.IsSpellNeedAttention();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerSpellTools.IsSpellNeedAttention, args count: " + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsSpellNeedAttentionByType(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1) {
                // The Lua number is truncated toward zero and converted to SpellType without a
                // range check. So 3.9 arrives as (SpellType)3, and an out-of-range number becomes
                // an undefined enum value rather than an error.
                Client.SpellType p1 = (SpellType)(int)LuaManager.GetNumber(L, 1);
                bool o = Client.PlayerSpellTools.IsSpellNeedAttentionByType(p1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerSpellTools.IsSpellNeedAttentionByType, args count: " + count);
            return 0;
        }
        
    }
}
