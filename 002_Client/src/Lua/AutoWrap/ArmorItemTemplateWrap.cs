/*
 * Exposes Metadata.ArmorItemTemplate to Lua under a name from AiVF0Wc6T, registered with
 * Metadata.EquipItemTemplate as the base type. It registers a constructor, a type query and a
 * string conversion. It also registers getters, with no setters, for two of the template's fields.
 * Each getter takes the template from stack index 1 and pushes the field's value. The callbacks
 * keep no state of their own and work only on the stack of the L they are given.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class ArmorItemTemplateWrap
    {
        public static void Register(System.IntPtr L)
        {
            Lua.LuaMethod[] funcs = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new  LuaInterface.LuaCSFunction(New)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new  LuaInterface.LuaCSFunction(GetClassType)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(54038), new  LuaInterface.LuaCSFunction(__tostring)),

            };

            Lua.LuaField[] fields = new Lua.LuaField[] {
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182086), new LuaInterface.LuaCSFunction(get_armor_type), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182110), new LuaInterface.LuaCSFunction(get_armor_model_template), null),
			};

            Lua.LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182154), typeof(Metadata.ArmorItemTemplate), funcs, fields, typeof(Metadata.EquipItemTemplate));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Zero arguments builds a template with the parameterless constructor and pushes it as
            // an object; any argument is an error with the count appended.
            if (count == 0)
            {
                Metadata.ArmorItemTemplate obj = new Metadata.ArmorItemTemplate();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182210) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            // The pushed value is the System.Type object for ArmorItemTemplate, not an instance of
            // it.
            Lua.LuaManager.Push(L, typeof(Metadata.ArmorItemTemplate));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int __tostring(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Exactly one value, the template itself, is expected, as a method call on the object
            // produces.
            if (count == 1)
            {
                Metadata.ArmorItemTemplate obj = (Metadata.ArmorItemTemplate)Lua.LuaManager.GetNetObject(L, 1);
                var ret = obj.ToString();
                LuaInterface.LuaDLL.lua_pushstring(L, ret);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182330) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_armor_type(System.IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            // Without an object at index 1 there is no template to read, so an error is reported.
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182464));
            }
            Metadata.ArmorItemTemplate obj = (Metadata.ArmorItemTemplate)o;
            Lua.LuaManager.Push(L, obj.armor_type);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_armor_model_template(System.IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182548));
            }
            // The value from GetLuaObject is cast directly, so a non-null object of another type
            // at index 1 throws an InvalidCastException rather than reaching the Lua error call
            // above.
            Metadata.ArmorItemTemplate obj = (Metadata.ArmorItemTemplate)o;
            Lua.LuaManager.Push(L, obj.armor_model_template);
            return 1;
        }
    }
}
