/*
 * Exposes Metadata.HeirloomSkillTemplate to Lua in the same way as the other heirloom wrappers.
 * Register passes the Lua name, the type, the callbacks and two field getters to
 * LuaManager.RegisterLib, with Metadata.Template as the base. The two static lookups each take an
 * ID and a level; one pushes a number and the other pushes a Level object produced by the template
 * class. Each callback checks its argument count, forwards to the static member and returns the
 * number of values it pushed.
 */
namespace Lua.AutoWrap {
    using UnityEngine;
    using System;
    using LuaInterface;
    
    
    public class HeirloomSkillTemplateWrap {
        
        public HeirloomSkillTemplateWrap() {
        }
        
        public static void Register(IntPtr L) {
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(@"New", New),
                    new Lua.LuaMethod(@"GetClassType", GetClassType),
                    new Lua.LuaMethod(@"__tostring", __tostring),
                    new Lua.LuaMethod(@"GetCurrentLevel", GetCurrentLevel),
                    new Lua.LuaMethod(@"GetRandomSkills", GetRandomSkills)
            };
            // Both fields have a null setter, so neither itemID nor levels gets a write accessor
            // from Lua.
            Lua.LuaField[] fields = new Lua.LuaField[] {
                    new Lua.LuaField(@"itemID", get_itemID, null),
                    new Lua.LuaField(@"levels", get_levels, null)
            };
            LuaManager.RegisterLib(L, @"Metadata.HeirloomSkillTemplate", typeof(Metadata.HeirloomSkillTemplate), methods, fields, typeof(Metadata.Template));
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // New requires an empty argument list; any argument sends it to the error branch,
            // whose message ends with the count seen.
            if ((count == 0)) {
                Metadata.HeirloomSkillTemplate obj = new Metadata.HeirloomSkillTemplate();
                LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomSkillTemplate.New - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Metadata.HeirloomSkillTemplate));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __tostring(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // The one argument is the object being converted, and GetNetObject fetches the
                // .NET instance whose ToString result is pushed.
                Metadata.HeirloomSkillTemplate obj = ((Metadata.HeirloomSkillTemplate)(LuaManager.GetNetObject(L, 1)));
                string gen_ret = obj.ToString();
                LuaDLL.lua_pushstring(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomSkillTemplate.__tostring - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCurrentLevel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Both lookups take exactly two arguments, ID first and then level; one or three
            // arguments fall to the error branch. Each number is cast to int before the static
            // call.
            if ((count == 2)) {
                int ID = ((int)(LuaManager.GetNumber(L, 1)));
                int level = ((int)(LuaManager.GetNumber(L, 2)));
                int gen_ret = Metadata.HeirloomSkillTemplate.GetCurrentLevel(ID, level);
                LuaDLL.lua_pushnumber(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomSkillTemplate.GetCurrentLevel - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetRandomSkills(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                int ID = ((int)(LuaManager.GetNumber(L, 1)));
                int level = ((int)(LuaManager.GetNumber(L, 2)));
                Metadata.HeirloomSkillTemplate.Level gen_ret = Metadata.HeirloomSkillTemplate.GetRandomSkills(ID, level);
                // The Level result goes through the non-generic Push as a single object, while the
                // levels getter below uses Push<Level>.
                LuaManager.Push(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomSkillTemplate.GetRandomSkills - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_itemID(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                // A null from GetLuaObject raises a Lua error that names itemID.
                LuaDLL.luaL_error(L, "attempt to index itemID on a nil value");
            }
            Metadata.HeirloomSkillTemplate gen_to_be_invoked = ((Metadata.HeirloomSkillTemplate)(obj));
            LuaManager.Push(L, gen_to_be_invoked.itemID);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_levels(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index levels on a nil value");
            }
            Metadata.HeirloomSkillTemplate gen_to_be_invoked = ((Metadata.HeirloomSkillTemplate)(obj));
            // levels is pushed through the generic Push<Level> overload, the same form
            // HeirloomTemplateWrap uses for its Stat[] arrays.
            LuaManager.Push<Metadata.HeirloomSkillTemplate.Level>(L, gen_to_be_invoked.levels);
            return 1;
        }
    }
}
