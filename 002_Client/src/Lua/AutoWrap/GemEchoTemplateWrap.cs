/*
 * Exposes GemEchoTemplate objects to Lua through a registration table that maps script-visible
 * method and field names to static callbacks. Each callback takes the template from stack slot 1,
 * calls into it and pushes the result. Unlike the other wrappers shown, it registers Template as
 * the base type and lets scripts construct instances with New. Method callbacks check the argument
 * count and raise a Lua error on any other count, while field getters check instead for a missing
 * object at slot 1.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Metadata;

    /// <summary>
    /// Stateless holder of static callbacks; the empty constructor is never needed by Lua.
    /// </summary>
    public class GemEchoTemplateWrap
    {
        public GemEchoTemplateWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // Includes __tostring, the name Lua uses for string conversion, alongside the ordinary
            // methods.
            LuaMethod[] regs = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(GemEchoTemplateWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(GemEchoTemplateWrap.GetClassType)), new LuaMethod("__tostring", new LuaCSFunction(GemEchoTemplateWrap.__tostring)), new LuaMethod("GetPetStatCount", new LuaCSFunction(GemEchoTemplateWrap.GetPetStatCount)), new LuaMethod("GetPetStatValue", new LuaCSFunction(GemEchoTemplateWrap.GetPetStatValue)), new LuaMethod("GetPlayerStatCount", new LuaCSFunction(GemEchoTemplateWrap.GetPlayerStatCount)), new LuaMethod("GetPlayerStatValue", new LuaCSFunction(GemEchoTemplateWrap.GetPlayerStatValue)), new LuaMethod("GetRoleSkill", new LuaCSFunction(GemEchoTemplateWrap.GetRoleSkill)) };
            // Every field passes null as its setter, so only reads have a callback and assignments
            // from Lua have none.
            LuaField[] fields = new LuaField[] { new LuaField("name", new LuaCSFunction(GemEchoTemplateWrap.get_name), null), new LuaField("gem_level_sum", new LuaCSFunction(GemEchoTemplateWrap.get_gem_level_sum), null), new LuaField("player_stat_items", new LuaCSFunction(GemEchoTemplateWrap.get_player_stat_items), null), new LuaField("pet_stat_items", new LuaCSFunction(GemEchoTemplateWrap.get_pet_stat_items), null), new LuaField("roleSkill", new LuaCSFunction(GemEchoTemplateWrap.get_roleSkill), null) };
            // Registered with Template rather than object as the base type.
            Lua.LuaManager.RegisterLib(L, "Metadata.GemEchoTemplate", typeof(GemEchoTemplate), regs, fields, typeof(Template));
        }

        /// <summary>
        /// Accepts only the template itself and pushes the result of its ToString, returning 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                GemEchoTemplate netObject = (GemEchoTemplate) Lua.LuaManager.GetNetObject(L, 1);
                string str = netObject.ToString();
                LuaDLL.lua_pushstring(L, str);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.GemEchoTemplate.get_id" + num);
            return 0;
        }

        /// <summary>
        /// Field getters fetch slot 1 with GetLuaObject rather than GetNetObject and raise an
        /// indexing error when that yields null, before casting and pushing the field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_gem_level_sum(IntPtr L)
        {
            object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            GemEchoTemplate template = (GemEchoTemplate) luaObject;
            Lua.LuaManager.Push(L, template.gem_level_sum);
            return 1;
        }

        /// <summary>
        /// Pushes the template's name field as one return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_name(IntPtr L)
        {
            object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            GemEchoTemplate template = (GemEchoTemplate) luaObject;
            Lua.LuaManager.Push(L, template.name);
            return 1;
        }

        /// <summary>
        /// Pushes the pet stat list through the generic Push overload with Stat as its element
        /// type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pet_stat_items(IntPtr L)
        {
            object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            GemEchoTemplate template = (GemEchoTemplate) luaObject;
            Lua.LuaManager.Push<GemEchoTemplate.Stat>(L, template.pet_stat_items);
            return 1;
        }

        /// <summary>
        /// Same as the pet getter, but pushes the player stat list.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_player_stat_items(IntPtr L)
        {
            object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            GemEchoTemplate template = (GemEchoTemplate) luaObject;
            Lua.LuaManager.Push<GemEchoTemplate.Stat>(L, template.player_stat_items);
            return 1;
        }

        /// <summary>
        /// Pushes the roleSkill field directly; GetRoleSkill below reaches the skill through a
        /// method call instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_roleSkill(IntPtr L)
        {
            object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            GemEchoTemplate template = (GemEchoTemplate) luaObject;
            Lua.LuaManager.Push(L, template.roleSkill);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(GemEchoTemplate));
            return 1;
        }

        /// <summary>
        /// Pushes the int pet stat count as a Lua number. Scripts can use it to bound the index
        /// passed to GetPetStatValue.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPetStatCount(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                int num2 = ((GemEchoTemplate) Lua.LuaManager.GetNetObject(L, 1)).GetPetStatCount();
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.GemEchoTemplate.GetPetStatCount" + num);
            return 0;
        }

        /// <summary>
        /// Takes the template, an index at slot 2 and a key at slot 3, as in t:GetPetStatValue(0,
        /// key). Only the count is checked, not the types. The index is truncated to int and the
        /// float result is widened to a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPetStatValue(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                GemEchoTemplate netObject = (GemEchoTemplate) Lua.LuaManager.GetNetObject(L, 1);
                int talentIndex = (int) Lua.LuaManager.GetNumber(L, 2);
                string key = Lua.LuaManager.GetString(L, 3);
                float num4 = netObject.GetPetStatValue(talentIndex, key);
                LuaDLL.lua_pushnumber(L, (double) num4);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.GemEchoTemplate.GetPetStatValue" + num);
            return 0;
        }

        /// <summary>
        /// Pushes the int player stat count as a Lua number and returns 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPlayerStatCount(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                int num2 = ((GemEchoTemplate) Lua.LuaManager.GetNetObject(L, 1)).GetPlayerStatCount();
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.GemEchoTemplate.GetPlayerStatCount" + num);
            return 0;
        }

        /// <summary>
        /// Same shape as GetPetStatValue, but slot 2 is a career number that is truncated to int
        /// before the lookup by key.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPlayerStatValue(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                GemEchoTemplate netObject = (GemEchoTemplate) Lua.LuaManager.GetNetObject(L, 1);
                int career = (int) Lua.LuaManager.GetNumber(L, 2);
                string key = Lua.LuaManager.GetString(L, 3);
                float num4 = netObject.GetPlayerStatValue(career, key);
                LuaDLL.lua_pushnumber(L, (double) num4);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.GemEchoTemplate.GetPlayerStatValue" + num);
            return 0;
        }

        /// <summary>
        /// Calls GetRoleSkill on the template and pushes its int result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetRoleSkill(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                int num2 = ((GemEchoTemplate) Lua.LuaManager.GetNetObject(L, 1)).GetRoleSkill();
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.GemEchoTemplate.GetRoleSkill" + num);
            return 0;
        }

        /// <summary>
        /// Only the zero-argument form is allowed. Passing anything, even nil, raises the count and
        /// leads to an error instead of a new template.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                GemEchoTemplate obj2 = new GemEchoTemplate();
                Lua.LuaManager.Push(L, obj2);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.GemEchoTemplate.New" + num);
            return 0;
        }
    }
}
