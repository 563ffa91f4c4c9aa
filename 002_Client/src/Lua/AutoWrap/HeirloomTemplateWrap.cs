/*
 * Exposes Metadata.HeirloomTemplate to Lua. Register passes the Lua name, the type, the callbacks
 * and three field getters to LuaManager.RegisterLib, with Metadata.Template as the base. The two
 * static lookups each take one numeric ID. GetHoleCount returns a number, and GetRandomStats
 * returns a Stat array pushed with the generic Push<Stat> overload, which the randomStats getter
 * also uses. Each callback checks the argument count with lua_gettop, forwards to the template
 * class and returns how many values it left on the stack.
 */
namespace Lua.AutoWrap {
    using UnityEngine;
    using System;
    using LuaInterface;
    
    
    public class HeirloomTemplateWrap {
        
        public HeirloomTemplateWrap() {
        }
        
        public static void Register(IntPtr L) {
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(@"New", New),
                    new Lua.LuaMethod(@"GetClassType", GetClassType),
                    new Lua.LuaMethod(@"__tostring", __tostring),
                    new Lua.LuaMethod(@"GetHoleCount", GetHoleCount),
                    new Lua.LuaMethod(@"GetRandomStats", GetRandomStats)
            };
            // With null setters, itemID, socketCount and randomStats can be read from Lua but have
            // no write accessor.
            Lua.LuaField[] fields = new Lua.LuaField[] {
                    new Lua.LuaField(@"itemID", get_itemID, null),
                    new Lua.LuaField(@"socketCount", get_socketCount, null),
                    new Lua.LuaField(@"randomStats", get_randomStats, null)
            };
            LuaManager.RegisterLib(L, @"Metadata.HeirloomTemplate", typeof(Metadata.HeirloomTemplate), methods, fields, typeof(Metadata.Template));
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Only a call with no arguments builds a new template; any other count reports an
            // error carrying that count.
            if ((count == 0)) {
                Metadata.HeirloomTemplate obj = new Metadata.HeirloomTemplate();
                LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomTemplate.New - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // No argument check is made; whatever was passed is ignored and the template's Type is
            // pushed.
            LuaManager.Push(L, typeof(Metadata.HeirloomTemplate));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __tostring(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Exactly one argument, the object being converted, is accepted, and its ToString
            // result is returned as a Lua string.
            if ((count == 1)) {
                Metadata.HeirloomTemplate obj = ((Metadata.HeirloomTemplate)(LuaManager.GetNetObject(L, 1)));
                string gen_ret = obj.ToString();
                LuaDLL.lua_pushstring(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomTemplate.__tostring - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetHoleCount(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // The ID is cast to int before the lookup. A call with zero or two arguments, such
                // as one made with colon syntax, takes the error path.
                int ID = ((int)(LuaManager.GetNumber(L, 1)));
                int gen_ret = Metadata.HeirloomTemplate.GetHoleCount(ID);
                LuaDLL.lua_pushnumber(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomTemplate.GetHoleCount - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetRandomStats(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                int ID = ((int)(LuaManager.GetNumber(L, 1)));
                Metadata.HeirloomTemplate.Stat[] gen_ret = Metadata.HeirloomTemplate.GetRandomStats(ID);
                // Push<Stat> is handed the whole array from GetRandomStats, and the return of 1
                // gives Lua that array as a single result.
                LuaManager.Push<Metadata.HeirloomTemplate.Stat>(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomTemplate.GetRandomStats - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_itemID(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index itemID on a nil value");
            }
            Metadata.HeirloomTemplate gen_to_be_invoked = ((Metadata.HeirloomTemplate)(obj));
            LuaManager.Push(L, gen_to_be_invoked.itemID);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_socketCount(IntPtr L) {
            // Getters raise a Lua error naming the field when GetLuaObject yields null for slot 1.
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index socketCount on a nil value");
            }
            Metadata.HeirloomTemplate gen_to_be_invoked = ((Metadata.HeirloomTemplate)(obj));
            LuaManager.Push(L, gen_to_be_invoked.socketCount);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_randomStats(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index randomStats on a nil value");
            }
            Metadata.HeirloomTemplate gen_to_be_invoked = ((Metadata.HeirloomTemplate)(obj));
            // Uses the same Push<Stat> overload as GetRandomStats, applied to the stored
            // randomStats array.
            LuaManager.Push<Metadata.HeirloomTemplate.Stat>(L, gen_to_be_invoked.randomStats);
            return 1;
        }
    }
}
