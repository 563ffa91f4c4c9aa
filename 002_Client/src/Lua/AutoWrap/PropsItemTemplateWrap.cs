/*
 * Exposes PropsItemTemplate item data to Lua scripts. Register lists three methods and seventeen
 * fields, then registers them with LuaManager under ItemBaseTemplate as the base type. Thirteen
 * fields are read-only: their setter slot is null. The four stat value fields also take writes.
 * Every field callback follows the same path: fetch the target from stack slot 1, raise a Lua
 * error if it is missing, cast it to PropsItemTemplate, then push or assign the member. Getters
 * return 1 for the one pushed value, and setters return 0.
 */
using System;
using Lua;
using LuaInterface;
using Metadata;

namespace Lua.AutoWrap
{
    public class PropsItemTemplateWrap
    {
        public PropsItemTemplateWrap ()
        {
            // Only runs RuntimeInit.Guard.Initialize; the binding itself is the static Register.
            RuntimeInit.Guard.Initialize();
        }

        public static void Register(IntPtr L)
        {
            // Besides New and GetClassType, __tostring is registered, which lets Lua's tostring
            // and print show the C# ToString text.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(StringTable.Decoder.Get(157220), New),
                new LuaMethod(StringTable.Decoder.Get(157230), GetClassType),
                new LuaMethod(StringTable.Decoder.Get(54038), __tostring),
            };

            // The order here matters only for readability. Each entry pairs a Lua-visible name
            // with a getter and an optional setter, and a null setter makes the field read-only
            // from Lua.
            LuaField[] fields = new LuaField[]
            {
                new LuaField(StringTable.Decoder.Get(539308), get_sub_type, null),
                new LuaField(StringTable.Decoder.Get(674638), get_use_button_type, null),
                new LuaField(StringTable.Decoder.Get(539328), get_autoUse, null),
                new LuaField(StringTable.Decoder.Get(539346), get_use_type, null),
                new LuaField(StringTable.Decoder.Get(539366), get_param1, null),
                new LuaField(StringTable.Decoder.Get(539382), get_param2, null),
                new LuaField(StringTable.Decoder.Get(539398), get_param3, null),
                new LuaField(StringTable.Decoder.Get(674672), get_required_itemlevel, null),
                new LuaField(StringTable.Decoder.Get(674712), get_armor_stat_type1, null),
                new LuaField(StringTable.Decoder.Get(674748), get_armor_stat_type2, null),
                new LuaField(StringTable.Decoder.Get(674784), get_weapon_stat_type1, null),
                new LuaField(StringTable.Decoder.Get(674822), get_weapon_stat_type2, null),
                new LuaField(StringTable.Decoder.Get(674860), get_weapon_passive_skill, null),
                new LuaField(StringTable.Decoder.Get(674904), get_armor_stat_value1, set_armor_stat_value1),
                new LuaField(StringTable.Decoder.Get(674942), get_armor_stat_value2, set_armor_stat_value2),
                new LuaField(StringTable.Decoder.Get(674980), get_weapon_stat_value1, set_weapon_stat_value1),
                new LuaField(StringTable.Decoder.Get(675020), get_weapon_stat_value2, set_weapon_stat_value2),
            };

            // Passing ItemBaseTemplate as the base type links this registration to that class, so
            // the inherited members need not be listed again here.
            LuaManager.RegisterLib(L, StringTable.Decoder.Get(675060), typeof(PropsItemTemplate), methods, fields, typeof(ItemBaseTemplate));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Like the other New callbacks, this constructs only with zero arguments, so
            // PropsItemTemplate.New() succeeds and New(1) raises an error reporting count 1.
            if (count == 0)
            {
                PropsItemTemplate obj = new PropsItemTemplate();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675116) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType( IntPtr L )
        {
            // Pushes the Type object itself rather than an instance, so scripts can pass it back
            // into C# APIs that expect a Type.
            LuaManager.Push(L, typeof(PropsItemTemplate));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Lua calls a __tostring metamethod with the object as its only argument, so a count
            // of 1 is the expected case.
            if (count == 1)
            {
                PropsItemTemplate obj = (PropsItemTemplate)LuaManager.GetNetObject(L, 1);
                string o = obj.ToString();
                // The string is pushed as a plain Lua string, so the caller receives text rather
                // than a wrapped C# object.
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675236) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_sub_type(IntPtr L)
        {
            // Field access goes through GetLuaObject, while the method callbacks use GetNetObject.
            // A null result, such as calling the getter with nothing in slot 1, triggers the error
            // below.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(539718));
            }

            // The explicit cast throws if slot 1 holds a live object of some other type.
            PropsItemTemplate obj = (PropsItemTemplate)o;

            // Push is chosen by the static type of the field, so each getter hands Lua whatever
            // representation LuaManager uses for that member's type.
            LuaManager.Push(L, obj.sub_type);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_use_button_type(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675370));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            LuaManager.Push(L, obj.use_button_type);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_autoUse(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(539798));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // Same pattern as sub_type: error on a missing target, then push the current value
            // with no conversion in this wrapper.
            LuaManager.Push(L, obj.autoUse);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_use_type(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(539876));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            LuaManager.Push(L, obj.use_type);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_param1(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(539956));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // param1, param2 and param3 are exposed separately and read-only, so a script cannot
            // overwrite them through these bindings.
            LuaManager.Push(L, obj.param1);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_param2(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(540032));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            LuaManager.Push(L, obj.param2);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_param3(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(540108));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            LuaManager.Push(L, obj.param3);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_required_itemlevel(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675464));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // Same null check and cast as the other getters. Only the message id passed to
            // luaL_error differs per field.
            LuaManager.Push(L, obj.required_itemlevel);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_armor_stat_type1(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675564));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // The armor and weapon stat type fields are read-only, while their matching value
            // fields below have setters.
            LuaManager.Push(L, obj.armor_stat_type1);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_armor_stat_type2(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675660));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            LuaManager.Push(L, obj.armor_stat_type2);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_weapon_stat_type1(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675756));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            LuaManager.Push(L, obj.weapon_stat_type1);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_weapon_stat_type2(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675854));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            LuaManager.Push(L, obj.weapon_stat_type2);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_weapon_passive_skill(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(675952));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // This is the last read-only field. The callbacks that follow come in getter and
            // setter pairs.
            LuaManager.Push(L, obj.weapon_passive_skill);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_armor_stat_value1(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(676056));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // This getter returns the value most recently stored, including any value a Lua script
            // wrote through set_armor_stat_value1.
            LuaManager.Push(L, obj.armor_stat_value1);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_armor_stat_value1(IntPtr L)
        {
            // Setters validate the target exactly as the getters do, from slot 1, before touching
            // stack slot 3.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(676154));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // The new value is taken from slot 3 and converted to Single, so precision beyond
            // float is dropped; assigning 1.23456789 from Lua stores about 1.2345679.
            obj.armor_stat_value1 = (Single)LuaManager.GetNumber(L, 3);
            // Returning 0 pushes nothing, so a Lua assignment produces no result.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_armor_stat_value2(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(676252));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            LuaManager.Push(L, obj.armor_stat_value2);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_armor_stat_value2(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(676350));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // Same slot 3 read and Single conversion as set_armor_stat_value1, applied to the
            // second armor value.
            obj.armor_stat_value2 = (Single)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_weapon_stat_value1(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(676448));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // Pushes the float field; Lua sees it as an ordinary number.
            LuaManager.Push(L, obj.weapon_stat_value1);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_weapon_stat_value1(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(676548));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // Writes the first weapon stat value with the same narrowing to Single from the Lua
            // number in slot 3.
            obj.weapon_stat_value1 = (Single)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_weapon_stat_value2(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(676648));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // This getter is paired with set_weapon_stat_value2 below, so a script can read the
            // value back after writing it.
            LuaManager.Push(L, obj.weapon_stat_value2);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_weapon_stat_value2(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(676748));
            }

            PropsItemTemplate obj = (PropsItemTemplate)o;

            // Last writable field. As with the other setters, a non-numeric slot 3 is left to
            // LuaManager.GetNumber to handle.
            obj.weapon_stat_value2 = (Single)LuaManager.GetNumber(L, 3);
            return 0;
        }

    }
}
