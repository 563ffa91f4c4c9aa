/*
 * Exposes several game classes to Lua by registering, for each class, a table of native callbacks
 * under its namespace-qualified name, plus one enum as a table of name and integer pairs. Each
 * wrapper's Register builds its arrays and hands them to LuaManager.RegisterLib, and after that
 * Lua calls land in the private static callbacks. A callback follows the Lua C-function
 * convention: it reads its argument count with lua_gettop, converts stack slots 1 to n into C#
 * values, calls the wrapped static member, pushes any result and returns how many values it
 * pushed. In the callbacks that check their arguments, a wrong count raises a Lua error naming the
 * method and calls nothing. The wrappers hold no fields, so their Register methods can run in any
 * order, but each must run before Lua code uses the name it registers.
 */
using UnityEngine;
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
    /// <summary>
    /// Binds static helpers that compare effect data and test camp and target values. Every binding
    /// calls a static member, so Lua needs no instance, and New is registered only to refuse
    /// construction.
    /// </summary>
    public class EffectDataUtilityWrap
    {
        public EffectDataUtilityWrap()
        {
        }
        /// <summary>
        /// The strings in regs are the names Lua sees, so renaming one changes the Lua-facing API
        /// even when the C# method keeps its name.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The length is fixed at 8, and C# rejects an initializer with a different element
            // count, so adding or removing a binding means changing this number too.
            LuaMethod[] regs = new LuaMethod[8]
            {
                new LuaMethod("New", new LuaCSFunction(New)),
                new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
                new LuaMethod("Compare", new LuaCSFunction(Compare)),
                new LuaMethod("GetEverythingTarget", new LuaCSFunction(GetEverythingTarget)),
                new LuaMethod("IsEnemy", new LuaCSFunction(IsEnemy)),
                new LuaMethod("IsPartner", new LuaCSFunction(IsPartner)),
                new LuaMethod("IsTarget", new LuaCSFunction(IsTarget)),
                new LuaMethod("IsTargetType", new LuaCSFunction(IsTargetType)),
            };
            // No fields or properties are exposed, and an empty array is passed in their place.
            LuaField[] fields = new LuaField[0]
            {
            };
            // Registers under the full namespace-qualified string, which is the name Lua code uses
            // to reach these functions.
            LuaManager.RegisterLib(L, "Unique.Skill.EffectDataUtility", typeof(global::Unique.Skill.EffectDataUtility), regs, fields, typeof(System.Object));
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // Construction from Lua is refused whatever arguments are passed. luaL_error raises a
            // Lua error, and the return below only gives every path a value.
            LuaDLL.luaL_error(L, "Unique.Skill.EffectDataUtility class does not have a constructor function");
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // There is no count check, so extra arguments are ignored. It pushes the System.Type
            // object and returns 1 for that single result.
            LuaManager.Push(L, typeof(global::Unique.Skill.EffectDataUtility));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Compare(IntPtr L)
        {
            // lua_gettop gives the number of arguments Lua passed, because a C function's stack
            // starts out holding only its arguments. For example, Compare(a, b) yields 2.
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                // Slots are 1-based, so slot 1 is the first Lua argument. A value that is not an
                // EffectData makes the explicit cast throw InvalidCastException rather than raise
                // the Lua count error.
                global::Unique.Skill.EffectData arg0 = (global::Unique.Skill.EffectData)LuaManager.GetNetObject(L, 1);
                global::Unique.Skill.EffectData arg1 = (global::Unique.Skill.EffectData)LuaManager.GetNetObject(L, 2);
                // The int result is pushed as a Lua number, and the callback returns 1 because
                // exactly one value is left for the caller.
                int o = global::Unique.Skill.EffectDataUtility.Compare(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            // Reached for any count other than 2, for example Compare(a) with count 1. The Lua
            // caller sees a raised error, not a return value.
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Skill.EffectDataUtility.Compare" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetEverythingTarget(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Only a call with no arguments is accepted. Calling it with one argument reaches the
            // error branch.
            if (count == 0)
            {
                // The int returned here reaches Lua as a number.
                int o = global::Unique.Skill.EffectDataUtility.GetEverythingTarget();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Skill.EffectDataUtility.GetEverythingTarget" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsEnemy(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                // The Lua number passes through int and then to EffectCampType. A C# enum cast
                // accepts any int, so a value that names no member still goes through unchanged
                // here.
                global::Unique.Skill.EffectCampType arg0 = (global::Unique.Skill.EffectCampType)(int)LuaManager.GetNumber(L, 1);
                global::Unique.Skill.EffectCampType arg1 = (global::Unique.Skill.EffectCampType)(int)LuaManager.GetNumber(L, 2);
                // Argument order is kept: slot 1 becomes the first parameter and slot 2 the
                // second. The bool result is pushed as a Lua boolean, not as a number.
                bool o = global::Unique.Skill.EffectDataUtility.IsEnemy(arg0, arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Skill.EffectDataUtility.IsEnemy" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsPartner(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                // Same conversion as IsEnemy. Each slot becomes a camp value through its integer,
                // and this callback does no range check.
                global::Unique.Skill.EffectCampType arg0 = (global::Unique.Skill.EffectCampType)(int)LuaManager.GetNumber(L, 1);
                global::Unique.Skill.EffectCampType arg1 = (global::Unique.Skill.EffectCampType)(int)LuaManager.GetNumber(L, 2);
                bool o = global::Unique.Skill.EffectDataUtility.IsPartner(arg0, arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Skill.EffectDataUtility.IsPartner" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsTarget(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Takes three arguments: a plain int in slot 1 and two camp values in slots 2 and 3. A
            // call with only the two camp values, as IsEnemy takes, raises the count error.
            if (count == 3)
            {
                // Slot 1 stays an int and is not cast to an enum, so whatever integer Lua passes
                // reaches IsTarget as it is.
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                global::Unique.Skill.EffectCampType arg1 = (global::Unique.Skill.EffectCampType)(int)LuaManager.GetNumber(L, 2);
                global::Unique.Skill.EffectCampType arg2 = (global::Unique.Skill.EffectCampType)(int)LuaManager.GetNumber(L, 3);
                bool o = global::Unique.Skill.EffectDataUtility.IsTarget(arg0, arg1, arg2);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Skill.EffectDataUtility.IsTarget" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsTargetType(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Exactly two arguments are required, and both are read as numbers.
            if (count == 2)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                // Slot 2 becomes EffectTargetType, an enum distinct from the camp type used by the
                // other tests. Only the integer crosses from Lua, so a value meant for the other
                // enum still converts without error.
                global::Unique.Skill.EffectTargetType arg1 = (global::Unique.Skill.EffectTargetType)(int)LuaManager.GetNumber(L, 2);
                bool o = global::Unique.Skill.EffectDataUtility.IsTargetType(arg0, arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Skill.EffectDataUtility.IsTargetType" + count);
            return 0;
        }
    }
    /// <summary>
    /// Publishes an enum rather than a class: Lua gets name and value pairs with no callbacks, so
    /// there is nothing to call and no constructor.
    /// </summary>
    public class EffectTypeWrap
    {
        public EffectTypeWrap()
        {
        }
        public static void Register(IntPtr L)
        {
            // The Lua names are mostly upper case and can differ from the C# members. For example,
            // NONE maps to EffectType.None and DAMAGE to EffectType.Damage, while DictSkill keeps
            // its casing, and Lua code must use the quoted strings. Each value is read from the C#
            // enum, so the order of entries sets no number. The declared length of 35 must match
            // the entries or the code does not compile.
            LuaEnum[] enums = new LuaEnum[35]
            {
                new LuaEnum("NONE", (int)global::Unique.Skill.EffectType.None),
                new LuaEnum("HP", (int)global::Unique.Skill.EffectType.HP),
                new LuaEnum("DAMAGE", (int)global::Unique.Skill.EffectType.Damage),
                new LuaEnum("DOT", (int)global::Unique.Skill.EffectType.DOT),
                new LuaEnum("HOT", (int)global::Unique.Skill.EffectType.HOT),
                new LuaEnum("MELEE", (int)global::Unique.Skill.EffectType.MELEE),
                new LuaEnum("RANGE", (int)global::Unique.Skill.EffectType.RANGE),
                new LuaEnum("FORCE", (int)global::Unique.Skill.EffectType.FORCE),
                new LuaEnum("ROTATE", (int)global::Unique.Skill.EffectType.ROTATE),
                new LuaEnum("BLINK", (int)global::Unique.Skill.EffectType.BLINK),
                new LuaEnum("SHIFT", (int)global::Unique.Skill.EffectType.SHIFT),
                new LuaEnum("BUFF", (int)global::Unique.Skill.EffectType.BUFF),
                new LuaEnum("DEBUFF", (int)global::Unique.Skill.EffectType.DEBUFF),
                new LuaEnum("MAX_HP", (int)global::Unique.Skill.EffectType.MAX_HP),
                new LuaEnum("EXPERIENCE", (int)global::Unique.Skill.EffectType.EXPERIENCE),
                new LuaEnum("W_RESIST", (int)global::Unique.Skill.EffectType.W_RESIST),
                new LuaEnum("WUXING_BUFF", (int)global::Unique.Skill.EffectType.WUXING_BUFF),
                new LuaEnum("WUXING_DRAIN", (int)global::Unique.Skill.EffectType.WUXING_DRAIN),
                new LuaEnum("PET_SUMMON", (int)global::Unique.Skill.EffectType.PET_SUMMON),
                new LuaEnum("PULL", (int)global::Unique.Skill.EffectType.PULL),
                new LuaEnum("ARRAY_SKILL", (int)global::Unique.Skill.EffectType.ARRAY_SKILL),
                new LuaEnum("SHORTEN_CD", (int)global::Unique.Skill.EffectType.SHORTEN_CD),
                new LuaEnum("CALL_DEVA", (int)global::Unique.Skill.EffectType.CALL_DEVA),
                new LuaEnum("SET_MANA", (int)global::Unique.Skill.EffectType.SET_MANA),
                new LuaEnum("ADD_MANA", (int)global::Unique.Skill.EffectType.ADD_MANA),
                new LuaEnum("REMOVE_BUFF", (int)global::Unique.Skill.EffectType.REMOVE_BUFF),
                new LuaEnum("REMOVE_DEBUFF", (int)global::Unique.Skill.EffectType.REMOVE_DEBUFF),
                new LuaEnum("CD_CHECKER", (int)global::Unique.Skill.EffectType.CD_CHECKER),
                new LuaEnum("SUMMON_SPECIAL_TRAP", (int)global::Unique.Skill.EffectType.SUMMON_SPECIAL_TRAP),
                new LuaEnum("DISPEL", (int)global::Unique.Skill.EffectType.DISPEL),
                new LuaEnum("ELEMENT_DAMAGE", (int)global::Unique.Skill.EffectType.ELEMENT_DAMAGE),
                new LuaEnum("REBORN", (int)global::Unique.Skill.EffectType.REBORN),
                new LuaEnum("SUICIDE", (int)global::Unique.Skill.EffectType.SUICIDE),
                new LuaEnum("MAX", (int)global::Unique.Skill.EffectType.MAX),
                new LuaEnum("DictSkill", (int)global::Unique.Skill.EffectType.DictSkill),
            };
            // Uses the three-argument form of RegisterLib, which takes only the name and the
            // pairs, with no type or method table.
            LuaManager.RegisterLib(L, "Unique.Skill.EffectType", enums);
        }
    }
    /// <summary>
    /// Registers the bridge under "Client.RalvilorLuaBridge". Its SDK actions are all static and
    /// return nothing to Lua, except GetRalviLorLangString.
    /// </summary>
    public class RalvilorLuaBridgeWrap
    {
        public RalvilorLuaBridgeWrap()
        {
        }
        /// <summary>
        /// Registers twelve entries. Unlike the other class wrappers here, this New really
        /// constructs an instance instead of raising an error.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each quoted string is the name Lua calls, and it is paired with the callback named
            // beside it. Renaming only one side leaves the Lua name pointing at the same callback.
            LuaMethod[] regs = new LuaMethod[12]
            {
                new LuaMethod("New", new LuaCSFunction(New)),
                new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
                new LuaMethod("GetRalviLorLangString", new LuaCSFunction(GetRalviLorLangString)),
                new LuaMethod("OnActivityAwardShare", new LuaCSFunction(OnActivityAwardShare)),
                new LuaMethod("OnFacebookShare", new LuaCSFunction(OnFacebookShare)),
                new LuaMethod("OnFacebookShareGetPet", new LuaCSFunction(OnFacebookShareGetPet)),
                new LuaMethod("OnOpenUrl", new LuaCSFunction(OnOpenUrl)),
                new LuaMethod("OnSdkCountactUs", new LuaCSFunction(OnSdkCountactUs)),
                new LuaMethod("OnSdkSettings", new LuaCSFunction(OnSdkSettings)),
                new LuaMethod("OnSdkShare", new LuaCSFunction(OnSdkShare)),
                new LuaMethod("OnSdkWebPay", new LuaCSFunction(OnSdkWebPay)),
                new LuaMethod("SetFacebookShareParam", new LuaCSFunction(SetFacebookShareParam)),
            };
            LuaField[] fields = new LuaField[0]
            {
            };
            LuaManager.RegisterLib(L, "Client.RalvilorLuaBridge", typeof(global::Client.RalvilorLuaBridge), regs, fields, typeof(System.Object));
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // Only a call with no arguments builds an instance. Any argument triggers the count
            // error, and no object is created.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                global::Client.RalvilorLuaBridge obj = new global::Client.RalvilorLuaBridge();
                // The new object is pushed and counts as the single result.
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.New" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Like the other GetClassType callbacks, it ignores its arguments and always returns
            // one value.
            LuaManager.Push(L, typeof(global::Client.RalvilorLuaBridge));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetRalviLorLangString(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                // The C# string is pushed with lua_pushstring, so it arrives in Lua as a Lua
                // string value.
                string o = global::Client.RalvilorLuaBridge.GetRalviLorLangString();
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.GetRalviLorLangString" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnActivityAwardShare(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Zero arguments only. Passing even one value raises the count error instead of being
            // ignored.
            if (count == 0)
            {
                global::Client.RalvilorLuaBridge.OnActivityAwardShare();
                // Returns 0 because nothing is pushed, so the Lua call yields no values.
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.OnActivityAwardShare" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnFacebookShare(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                // Same zero-argument pattern as OnActivityAwardShare: the call is simply
                // forwarded, and nothing comes back to Lua.
                global::Client.RalvilorLuaBridge.OnFacebookShare();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.OnFacebookShare" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnFacebookShareGetPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                global::Client.RalvilorLuaBridge.OnFacebookShareGetPet();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.OnFacebookShareGetPet" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnOpenUrl(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Exactly one argument is required. Calling with none raises the count error rather
            // than passing an empty value.
            if (count == 1)
            {
                // Slot 1 is read as a string and passed straight through. This callback does not
                // inspect its content.
                string arg0 = LuaManager.GetString(L, 1);
                global::Client.RalvilorLuaBridge.OnOpenUrl(arg0);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.OnOpenUrl" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnSdkCountactUs(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Zero-argument action, forwarded unchanged. Lua receives no result.
            if (count == 0)
            {
                global::Client.RalvilorLuaBridge.OnSdkCountactUs();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.OnSdkCountactUs" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnSdkSettings(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Same zero-argument rule as the other actions in this wrapper.
            if (count == 0)
            {
                global::Client.RalvilorLuaBridge.OnSdkSettings();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.OnSdkSettings" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnSdkShare(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Any argument count other than zero raises the error below.
            if (count == 0)
            {
                global::Client.RalvilorLuaBridge.OnSdkShare();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.OnSdkShare" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int OnSdkWebPay(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Zero arguments only, and the return of 0 means Lua gets no values back.
            if (count == 0)
            {
                global::Client.RalvilorLuaBridge.OnSdkWebPay();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.OnSdkWebPay" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetFacebookShareParam(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Four arguments are required. With three or five, Lua gets the count error and
            // SetFacebookShareParam is not called.
            if (count == 4)
            {
                // Slots 1 to 4 map in order to the four parameters, so the Lua call must pass them
                // in the order of the C# signature.
                string arg0 = LuaManager.GetString(L, 1);
                string arg1 = LuaManager.GetString(L, 2);
                string arg2 = LuaManager.GetString(L, 3);
                string arg3 = LuaManager.GetString(L, 4);
                global::Client.RalvilorLuaBridge.SetFacebookShareParam(arg0, arg1, arg2, arg3);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.RalvilorLuaBridge.SetFacebookShareParam" + count);
            return 0;
        }
    }
    /// <summary>
    /// Binds two static calls that each take a character object and an integer. Construction from
    /// Lua is refused.
    /// </summary>
    public class ElementDelegateWrap
    {
        public ElementDelegateWrap()
        {
        }
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[4]
            {
                new LuaMethod("New", new LuaCSFunction(New)),
                new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
                new LuaMethod("CreateElementPassiveSkill", new LuaCSFunction(CreateElementPassiveSkill)),
                new LuaMethod("CreateElementStrengthenPassiveSkill", new LuaCSFunction(CreateElementStrengthenPassiveSkill)),
            };
            LuaField[] fields = new LuaField[0]
            {
            };
            LuaManager.RegisterLib(L, "Client.LuaDelegate.ElementDelegate", typeof(global::Client.LuaDelegate.ElementDelegate), regs, fields, typeof(System.Object));
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // Always raises a Lua error, so Lua code reaches this class only through its static
            // bindings.
            LuaDLL.luaL_error(L, "Client.LuaDelegate.ElementDelegate class does not have a constructor function");
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(global::Client.LuaDelegate.ElementDelegate));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int CreateElementPassiveSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Slot 1 must hold a Character object and slot 2 a number. The number passes through
            // int before the call.
            if (count == 2)
            {
                // A non-Character value in slot 1 makes the explicit cast throw
                // InvalidCastException.
                global::Client.Character.Character arg0 = (global::Client.Character.Character)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                global::Client.LuaDelegate.ElementDelegate.CreateElementPassiveSkill(arg0, arg1);
                // Nothing is pushed, so the Lua call returns no values.
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.ElementDelegate.CreateElementPassiveSkill" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int CreateElementStrengthenPassiveSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Same argument layout as CreateElementPassiveSkill. Only the called method differs,
            // so the two bindings read their slots in the same way.
            if (count == 2)
            {
                global::Client.Character.Character arg0 = (global::Client.Character.Character)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                global::Client.LuaDelegate.ElementDelegate.CreateElementStrengthenPassiveSkill(arg0, arg1);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.ElementDelegate.CreateElementStrengthenPassiveSkill" + count);
            return 0;
        }
    }
    /// <summary>
    /// Exposes one static call that maps an integer to a Vector3. Construction from Lua is refused.
    /// </summary>
    public class ElsePlayerBirthPointGeneratorWrap
    {
        public ElsePlayerBirthPointGeneratorWrap()
        {
        }
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[3]
            {
                new LuaMethod("New", new LuaCSFunction(New)),
                new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
                new LuaMethod("GenerateBirthPoint", new LuaCSFunction(GenerateBirthPoint)),
            };
            LuaField[] fields = new LuaField[0]
            {
            };
            LuaManager.RegisterLib(L, "Client.Character.ElsePlayerBirthPointGenerator", typeof(global::Client.Character.ElsePlayerBirthPointGenerator), regs, fields, typeof(System.Object));
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            LuaDLL.luaL_error(L, "Client.Character.ElsePlayerBirthPointGenerator class does not have a constructor function");
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(global::Client.Character.ElsePlayerBirthPointGenerator));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GenerateBirthPoint(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Exactly one argument is required, and slot 1 is converted to int before the call.
            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                // The Vector3 result is handed to LuaManager.Push and counts as the single value
                // returned.
                global::UnityEngine.Vector3 o = global::Client.Character.ElsePlayerBirthPointGenerator.GenerateBirthPoint(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            // Any other argument count, including none, ends here with a Lua error, and nothing is
            // generated.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.ElsePlayerBirthPointGenerator.GenerateBirthPoint" + count);
            return 0;
        }
    }
}
