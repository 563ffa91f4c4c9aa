/*
 * Exposes SpellAdvancePropertyTemplate to Lua under the name
 * Metadata.SpellAdvancePropertyTemplate. Register binds a constructor, a type query, a string
 * conversion, six static lookups and six read-only instance fields. Each binding is a native
 * callback that reads its arguments from the Lua stack, calls into the C# template, pushes one
 * result and returns 1. Every method binding except GetClassType first checks the argument count
 * from lua_gettop and raises a Lua error on a mismatch. Field getters take the instance from stack
 * slot 1 and push the chosen member.
 */
using System;
using Lua;
using LuaInterface;
using Metadata;

namespace Lua.AutoWrap
{
    public class SpellAdvancePropertyTemplateWrap
    {
        public SpellAdvancePropertyTemplateWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // The string in each entry is the name Lua code calls, and the delegate is the
            // callback below that runs it; __tostring is the standard Lua metamethod name for
            // string conversion.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("__tostring", __tostring),
                new LuaMethod("GetAdvanceTotalCount", GetAdvanceTotalCount),
                new LuaMethod("GetMaxStar", GetMaxStar),
                new LuaMethod("GetPropertyItem", GetPropertyItem),
                new LuaMethod("GetSpellAdvancePropertyTemplateID", GetSpellAdvancePropertyTemplateID),
                new LuaMethod("GetSpellIDByID", GetSpellIDByID),
                new LuaMethod("GetSpellIDByPassiveSkill", GetSpellIDByPassiveSkill),
            };

            // Each field has a getter and a null setter, so scripts can read these members but
            // this binding gives no way to assign them.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("require_count", get_require_count, null),
                new LuaField("require_gold", get_require_gold, null),
                new LuaField("require_level", get_require_level, null),
                new LuaField("has_same_stats", get_has_same_stats, null),
                new LuaField("player_stats", get_player_stats, null),
                new LuaField("pet_stats", get_pet_stats, null),
            };

            // Binds both tables to the Lua name and ties them to SpellAdvancePropertyTemplate,
            // with Template passed as a further type for this registration.
            LuaManager.RegisterLib(L, "Metadata.SpellAdvancePropertyTemplate", typeof(SpellAdvancePropertyTemplate), methods, fields, typeof(Template));
        }

        /// <summary>
        /// Constructor binding: only a call with no arguments creates a template; New(5) gives a
        /// count of 1 and takes the error path.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop returns the number of values on the stack, which on entry to a callback
            // is the number of arguments Lua passed.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                SpellAdvancePropertyTemplate obj = new SpellAdvancePropertyTemplate();
                LuaManager.Push(L, obj);
                // The return value tells Lua how many pushed values are results, here just the new
                // object.
                return 1;
            }

            // luaL_error raises a Lua error whose message has the argument count appended; the
            // return after it only satisfies the C# signature.
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SpellAdvancePropertyTemplate.New" + count);
            return 0;
        }

        /// <summary>
        /// Pushes the Type object itself, not an instance, and never reads the stack, so it accepts
        /// any number of arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(SpellAdvancePropertyTemplate));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Slot 1 holds the value being converted; GetNetObject fetches the C# object
                // behind it, and the cast requires it to be a SpellAdvancePropertyTemplate.
                SpellAdvancePropertyTemplate obj = (SpellAdvancePropertyTemplate)LuaManager.GetNetObject(L, 1);
                string s = obj.ToString();
                LuaDLL.lua_pushstring(L, s);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SpellAdvancePropertyTemplate.__tostring" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetAdvanceTotalCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // Arguments are read by position, so GetAdvanceTotalCount(3, 7) from Lua gives
                // arg0 = 3 and arg1 = 7.
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int o = SpellAdvancePropertyTemplate.GetAdvanceTotalCount(arg0, arg1);
                // The int result returns to Lua as a plain number.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SpellAdvancePropertyTemplate.GetAdvanceTotalCount" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetMaxStar(IntPtr L)
        {
            // Exactly one argument is accepted; a call with two gives a count of 2 and raises the
            // error below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int o = SpellAdvancePropertyTemplate.GetMaxStar(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SpellAdvancePropertyTemplate.GetMaxStar" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPropertyItem(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                // The lookup returns a template object rather than a number, so it is pushed
                // through LuaManager.Push and Lua can read its fields with the getters below.
                SpellAdvancePropertyTemplate item = SpellAdvancePropertyTemplate.GetPropertyItem(arg0, arg1);
                LuaManager.Push(L, item);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SpellAdvancePropertyTemplate.GetPropertyItem" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSpellAdvancePropertyTemplateID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Needs two arguments, passed in the same order Lua supplied them.
            if (count == 2)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int o = SpellAdvancePropertyTemplate.GetSpellAdvancePropertyTemplateID(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SpellAdvancePropertyTemplate.GetSpellAdvancePropertyTemplateID" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSpellIDByID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                // Takes one numeric argument and returns one numeric result, both carried as Lua
                // numbers.
                int o = SpellAdvancePropertyTemplate.GetSpellIDByID(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SpellAdvancePropertyTemplate.GetSpellIDByID" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSpellIDByPassiveSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                // Same one-in, one-out shape as GetSpellIDByID, but the lookup goes through
                // GetSpellIDByPassiveSkill.
                int o = SpellAdvancePropertyTemplate.GetSpellIDByPassiveSkill(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SpellAdvancePropertyTemplate.GetSpellIDByPassiveSkill" + count);
            return 0;
        }

        /// <summary>
        /// Field getter: slot 1 holds the instance being indexed, and the getter never checks the
        /// stack count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_require_count(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            // A null from GetLuaObject means there is no usable instance in slot 1, so a Lua error
            // is raised before the cast is reached.
            if (obj == null)
            {
                LuaDLL.luaL_error(L, "Metadata.SpellAdvancePropertyTemplate does not contain static field: require_count");
            }

            SpellAdvancePropertyTemplate o = (SpellAdvancePropertyTemplate)obj;
            // The member value is handed to LuaManager.Push, which places it on the stack as the
            // single result.
            LuaManager.Push(L, o.require_count);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_require_gold(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "Metadata.SpellAdvancePropertyTemplate does not contain static field: require_gold");
            }

            SpellAdvancePropertyTemplate o = (SpellAdvancePropertyTemplate)obj;
            // Follows the same pattern as get_require_count, reading require_gold instead.
            LuaManager.Push(L, o.require_gold);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_require_level(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "Metadata.SpellAdvancePropertyTemplate does not contain static field: require_level");
            }

            SpellAdvancePropertyTemplate o = (SpellAdvancePropertyTemplate)obj;
            // Follows the same pattern, reading require_level.
            LuaManager.Push(L, o.require_level);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_has_same_stats(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "Metadata.SpellAdvancePropertyTemplate does not contain static field: has_same_stats");
            }

            SpellAdvancePropertyTemplate o = (SpellAdvancePropertyTemplate)obj;
            // Reads has_same_stats from the instance and returns it as the single result.
            LuaManager.Push(L, o.has_same_stats);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_player_stats(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "Metadata.SpellAdvancePropertyTemplate does not contain static field: player_stats");
            }

            SpellAdvancePropertyTemplate o = (SpellAdvancePropertyTemplate)obj;
            // player_stats is pushed through LuaManager.Push like the other members, whatever its
            // type.
            LuaManager.Push(L, o.player_stats);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pet_stats(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "Metadata.SpellAdvancePropertyTemplate does not contain static field: pet_stats");
            }

            SpellAdvancePropertyTemplate o = (SpellAdvancePropertyTemplate)obj;
            // pet_stats is read the same way as player_stats, from the instance in slot 1.
            LuaManager.Push(L, o.pet_stats);
            return 1;
        }
    }
}
