/*
 * Exposes Metadata.PlayerTemplate to Lua under that name. It binds a constructor, a type query, a
 * __tostring metamethod, three static lookups keyed by career, and four field getters with no
 * setters supplied. Static lookups read their arguments from stack index 1 onward, while
 * __tostring and the getters take the template instance itself from index 1. Career arguments
 * arrive as Lua numbers and are cast through int to CareerType. Register has to be called on a Lua
 * state before scripts use the type.
 */
using Client;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {
    public class PlayerTemplateWrap {
        public PlayerTemplateWrap() {}
        
        public static void Register(System.IntPtr L) {
            LuaMethod[] reg = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("__tostring", __tostring),
                new LuaMethod("GetCareerTemplate", GetCareerTemplate),
                new LuaMethod("GetLevelStat", GetLevelStat),
                new LuaMethod("GetSkillCoreIDs", GetSkillCoreIDs)
            };
            
            // Each field pairs a getter with null in the setter slot, so only reads are bound
            // here.
            LuaField[] fields = new LuaField[] {
                new LuaField("default_armor", get_default_armor, null),
                new LuaField("default_weapon", get_default_weapon, null),
                new LuaField("level_stats", get_level_stats, null),
                new LuaField("skill_cores", get_skill_cores, null)
            };
            
            // The other wrappers pass typeof(object) as the last argument; this registration
            // passes Metadata.Template instead.
            LuaManager.RegisterLib(L, "Metadata.PlayerTemplate", typeof(Metadata.PlayerTemplate), reg, fields, typeof(Metadata.Template));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 0) {
                Metadata.PlayerTemplate obj = new Metadata.PlayerTemplate();
                LuaManager.Push(L, obj);
                return 1;
            }
            
            // luaL_error raises a Lua error carrying the received argument count; the return 0
            // only satisfies the C# signature.
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.PlayerTemplate.New, args count: " + count);
            return 0;
        }
        
        /// <summary>
        /// No count check is made here: any arguments are ignored, and the System.Type object is
        /// pushed so Lua code can reach the C# type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            LuaManager.Push(L, typeof(Metadata.PlayerTemplate));
            return 1;
        }
        
        /// <summary>
        /// Lua invokes __tostring with the value being converted as its only argument, so count is
        /// 1 and the instance is taken from index 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __tostring(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1) {
                Metadata.PlayerTemplate obj = (Metadata.PlayerTemplate)LuaManager.GetNetObject(L, 1);
                string o = obj.ToString();
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.PlayerTemplate.__tostring, args count: " + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetCareerTemplate(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1) {
                Client.CareerType p1 = (Client.CareerType)(int)LuaManager.GetNumber(L, 1);
                Metadata.PlayerTemplate o = Metadata.PlayerTemplate.GetCareerTemplate(p1);
                LuaManager.Push(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.PlayerTemplate.GetCareerTemplate, args count: " + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetLevelStat(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            // Both arguments are required. Index 1 is the career and index 2 the level, each
            // truncated to int, so GetLevelStat(2, 10.5) looks up career 2 at level 10.
            if (count == 2) {
                Client.CareerType p1 = (Client.CareerType)(int)LuaManager.GetNumber(L, 1);
                int p2 = (int)LuaManager.GetNumber(L, 2);
                Metadata.PlayerTemplate.LevelStat o = Metadata.PlayerTemplate.GetLevelStat(p1, p2);
                LuaManager.Push(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.PlayerTemplate.GetLevelStat, args count: " + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillCoreIDs(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1) {
                Client.CareerType p1 = (Client.CareerType)(int)LuaManager.GetNumber(L, 1);
                int[] o = Metadata.PlayerTemplate.GetSkillCoreIDs(p1);
                LuaManager.Push(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.PlayerTemplate.GetSkillCoreIDs, args count: " + count);
            return 0;
        }
        
        /// <summary>
        /// Field getters receive the indexed object at stack index 1. When it is nil, luaL_error
        /// raises a Lua error naming the field, so the cast and push that follow are reached only
        /// for a non-null object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_default_armor(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index default_armor on a nil value");
            }
            Metadata.PlayerTemplate obj = (Metadata.PlayerTemplate)o;
            LuaManager.Push(L, obj.default_armor);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_default_weapon(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index default_weapon on a nil value");
            }
            Metadata.PlayerTemplate obj = (Metadata.PlayerTemplate)o;
            LuaManager.Push(L, obj.default_weapon);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_level_stats(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index level_stats on a nil value");
            }
            Metadata.PlayerTemplate obj = (Metadata.PlayerTemplate)o;
            // This getter names the element type LevelStat explicitly in the generic Push call,
            // while the other getters use the non-generic overload.
            LuaManager.Push<Metadata.PlayerTemplate.LevelStat>(L, obj.level_stats);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_skill_cores(System.IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index skill_cores on a nil value");
            }
            Metadata.PlayerTemplate obj = (Metadata.PlayerTemplate)o;
            LuaManager.Push(L, obj.skill_cores);
            return 1;
        }
        
    }
}
