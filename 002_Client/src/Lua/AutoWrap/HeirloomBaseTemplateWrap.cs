/*
 * Exposes Metadata.HeirloomBaseTemplate to Lua. Register passes LuaManager.RegisterLib the Lua
 * name, the .NET type, a table of callbacks and a table of field accessors, with Metadata.Template
 * as the base type. Each callback follows the Lua C-function protocol: it checks the argument
 * count on state L with lua_gettop, reads its arguments from the stack, calls the matching static
 * member or reads the field, pushes the result and returns how many values it pushed. The level
 * lookups each take one number, convert it to int and forward it unchanged.
 */
namespace Lua.AutoWrap {
    using UnityEngine;
    using System;
    using LuaInterface;
    
    
    /// <summary>
    /// Holds no state. The constructor is empty and every working member is static, so each call
    /// gets all its context from the state pointer L it is handed.
    /// </summary>
    public class HeirloomBaseTemplateWrap {
        
        public HeirloomBaseTemplateWrap() {
        }
        
        public static void Register(IntPtr L) {
            // Each entry pairs the name Lua code uses with its callback. __tostring is Lua's
            // metamethod name for string conversion, so it is listed alongside the ordinary
            // methods.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(@"New", New),
                    new Lua.LuaMethod(@"GetClassType", GetClassType),
                    new Lua.LuaMethod(@"__tostring", __tostring),
                    new Lua.LuaMethod(@"GetCurrentBaseQuality", GetCurrentBaseQuality),
                    new Lua.LuaMethod(@"GetCurrentBaseValue", GetCurrentBaseValue),
                    new Lua.LuaMethod(@"GetCurrentBaseWeaponPowerSkillLevel", GetCurrentBaseWeaponPowerSkillLevel),
                    new Lua.LuaMethod(@"GetCurrentLevel", GetCurrentLevel),
                    new Lua.LuaMethod(@"GetNextLevel", GetNextLevel),
                    new Lua.LuaMethod(@"GetPreLevel", GetPreLevel),
                    new Lua.LuaMethod(@"IsUpgrade", IsUpgrade)
            };
            // A field entry gives a getter and a setter. A null setter supplies no write path, so
            // of these five only weapon_power_skill_level can be assigned from Lua.
            Lua.LuaField[] fields = new Lua.LuaField[] {
                    new Lua.LuaField(@"level", get_level, null),
                    new Lua.LuaField(@"value", get_value, null),
                    new Lua.LuaField(@"upgrade", get_upgrade, null),
                    new Lua.LuaField(@"quality", get_quality, null),
                    new Lua.LuaField(@"weapon_power_skill_level", get_weapon_power_skill_level, set_weapon_power_skill_level)
            };
            // The last argument names Metadata.Template as the base type, the same base the other
            // heirloom wrappers pass.
            LuaManager.RegisterLib(L, @"Metadata.HeirloomBaseTemplate", typeof(Metadata.HeirloomBaseTemplate), methods, fields, typeof(Metadata.Template));
        }
        
        /// <summary>
        /// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
        /// Unity's ahead-of-time platforms need in order to build an entry point for it. Every
        /// callback in these wrappers carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // lua_gettop gives the number of arguments on the stack. New accepts exactly zero, so
            // any call that passes something, including an implicit self from colon syntax, goes
            // to the error branch.
            int count = LuaDLL.lua_gettop(L);
            if ((count == 0)) {
                Metadata.HeirloomBaseTemplate obj = new Metadata.HeirloomBaseTemplate();
                LuaManager.Push(L, obj);
                // Returning 1 tells Lua that the one value pushed above, the new object, is the
                // call's result.
                return 1;
            }
            else {
                // The message ends with the argument count that was seen, so a call with two
                // arguments reports it as "- 2".
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.New - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // No argument count is checked; the Type object for the template class is pushed
            // whatever was passed.
            LuaManager.Push(L, typeof(Metadata.HeirloomBaseTemplate));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __tostring(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // The metamethod receives the object alone, so exactly one argument is expected.
            // GetNetObject fetches the .NET object behind it, and its ToString result is pushed as
            // a Lua string.
            if ((count == 1)) {
                Metadata.HeirloomBaseTemplate obj = ((Metadata.HeirloomBaseTemplate)(LuaManager.GetNetObject(L, 1)));
                string gen_ret = obj.ToString();
                LuaDLL.lua_pushstring(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.__tostring - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCurrentBaseQuality(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // These level lookups are static, so they are called with dot syntax and one
                // number; an extra self argument makes the count 2 and raises the error. If
                // GetNumber yields a floating value, the (int) cast drops the fraction toward
                // zero, e.g. 3.9 gives 3 and -1.5 gives -1.
                int level = ((int)(LuaManager.GetNumber(L, 1)));
                int gen_ret = Metadata.HeirloomBaseTemplate.GetCurrentBaseQuality(level);
                LuaDLL.lua_pushnumber(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.GetCurrentBaseQuality - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCurrentBaseValue(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                int level = ((int)(LuaManager.GetNumber(L, 1)));
                int gen_ret = Metadata.HeirloomBaseTemplate.GetCurrentBaseValue(level);
                LuaDLL.lua_pushnumber(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.GetCurrentBaseValue - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCurrentBaseWeaponPowerSkillLevel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                int level = ((int)(LuaManager.GetNumber(L, 1)));
                // Same one-number pattern as above; the int result is pushed as a Lua number.
                int gen_ret = Metadata.HeirloomBaseTemplate.GetCurrentBaseWeaponPowerSkillLevel(level);
                LuaDLL.lua_pushnumber(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.GetCurrentBaseWeaponPowerSkillLevel - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCurrentLevel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                int level = ((int)(LuaManager.GetNumber(L, 1)));
                // GetCurrentLevel, GetNextLevel and GetPreLevel share this shape and differ only
                // in the static method they forward to.
                int gen_ret = Metadata.HeirloomBaseTemplate.GetCurrentLevel(level);
                LuaDLL.lua_pushnumber(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.GetCurrentLevel - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetNextLevel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                int level = ((int)(LuaManager.GetNumber(L, 1)));
                int gen_ret = Metadata.HeirloomBaseTemplate.GetNextLevel(level);
                LuaDLL.lua_pushnumber(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.GetNextLevel - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetPreLevel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                int level = ((int)(LuaManager.GetNumber(L, 1)));
                int gen_ret = Metadata.HeirloomBaseTemplate.GetPreLevel(level);
                LuaDLL.lua_pushnumber(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.GetPreLevel - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsUpgrade(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Unlike the level lookups, the single argument is forwarded as an ID, and the
                // answer is pushed as a Lua boolean rather than a number.
                int ID = ((int)(LuaManager.GetNumber(L, 1)));
                bool gen_ret = Metadata.HeirloomBaseTemplate.IsUpgrade(ID);
                LuaDLL.lua_pushboolean(L, gen_ret);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, (@"invalid arguments to method: Metadata.HeirloomBaseTemplate.IsUpgrade - " + count));
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_level(IntPtr L) {
            // Field getters take the object from stack slot 1. When GetLuaObject yields null, a
            // Lua error naming the field is raised.
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }
            Metadata.HeirloomBaseTemplate gen_to_be_invoked = ((Metadata.HeirloomBaseTemplate)(obj));
            // The Push overload is chosen by the field's compile-time type, so the kind of Lua
            // value follows the field's declared type.
            LuaManager.Push(L, gen_to_be_invoked.level);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_value(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index value on a nil value");
            }
            Metadata.HeirloomBaseTemplate gen_to_be_invoked = ((Metadata.HeirloomBaseTemplate)(obj));
            LuaManager.Push(L, gen_to_be_invoked.value);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_upgrade(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index upgrade on a nil value");
            }
            Metadata.HeirloomBaseTemplate gen_to_be_invoked = ((Metadata.HeirloomBaseTemplate)(obj));
            LuaManager.Push(L, gen_to_be_invoked.upgrade);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_quality(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index quality on a nil value");
            }
            Metadata.HeirloomBaseTemplate gen_to_be_invoked = ((Metadata.HeirloomBaseTemplate)(obj));
            LuaManager.Push(L, gen_to_be_invoked.quality);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_weapon_power_skill_level(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index weapon_power_skill_level on a nil value");
            }
            Metadata.HeirloomBaseTemplate gen_to_be_invoked = ((Metadata.HeirloomBaseTemplate)(obj));
            LuaManager.Push(L, gen_to_be_invoked.weapon_power_skill_level);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_weapon_power_skill_level(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, "attempt to index weapon_power_skill_level on a nil value");
            }
            Metadata.HeirloomBaseTemplate gen_to_be_invoked = ((Metadata.HeirloomBaseTemplate)(obj));
            // The assigned value is read from slot 3, past the object in slot 1. It is cast to int
            // in the same way as the method arguments.
            gen_to_be_invoked.weapon_power_skill_level = ((int)(LuaManager.GetNumber(L, 3)));
            // Returns 0 because an assignment leaves no value for Lua.
            return 0;
        }
    }
}
