/*
 * Registers PetLuaBean_PetActiveBlessRe with Lua as Client.PetLuaBean_PetActiveBlessRe, with
 * PetLuaBeanBase as its parent type. New wraps one PetActiveBlessRe network object in a bean. Two
 * list fields, petBlessTypes and petBlessLevels, can be read or replaced from scripts. Setters
 * convert the Lua value with GetList_Int32 and replace the whole list instead of editing
 * individual entries.
 */
namespace Lua.AutoWrap
{
    using System;
    using Client;
    using JLSGUbWRWlHBPFk832;
    using Lua;
    using LuaInterface;
    using mVjiDBJbRPt2wl7USA;
    using LanraRel.Bean;

    public class PetLuaBean_PetActiveBlessReWrap
    {
        public PetLuaBean_PetActiveBlessReWrap()
        {
            UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(PetLuaBean_PetActiveBlessReWrap.New)), new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), new LuaCSFunction(PetLuaBean_PetActiveBlessReWrap.GetClassType)) };
            // There are two field bindings, each with its own getter and setter, registered under
            // names looked up at run time.
            LuaField[] fields = new LuaField[] { new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DB5A), new LuaCSFunction(PetLuaBean_PetActiveBlessReWrap.get_petBlessTypes), new LuaCSFunction(PetLuaBean_PetActiveBlessReWrap.set_petBlessTypes)), new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DB78), new LuaCSFunction(PetLuaBean_PetActiveBlessReWrap.get_petBlessLevels), new LuaCSFunction(PetLuaBean_PetActiveBlessReWrap.set_petBlessLevels)) };
            LuaManager.RegisterLib(L, "Client.PetLuaBean_PetActiveBlessRe", typeof(PetLuaBean_PetActiveBlessRe), methods, fields, typeof(PetLuaBeanBase));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                // The single argument is cast to PetActiveBlessRe and handed to the bean
                // constructor, and the resulting bean is the one value returned to Lua.
                PetActiveBlessRe re = (PetActiveBlessRe) LuaManager.GetNetObject(L, 1);
                PetLuaBean_PetActiveBlessRe victim = new PetLuaBean_PetActiveBlessRe(re);
                LuaManager.Push(L, victim);
                return 1;
            }
            // Any argument count other than one ends here, with the count appended to the error
            // text and no result pushed.
            LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DB98) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(PetLuaBean_PetActiveBlessRe));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petBlessLevels(IntPtr L)
        {
            // The getter reads the bean from slot 1. A null object raises the field's own error
            // message.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DCD8));
            }
            PetLuaBean_PetActiveBlessRe re = (PetLuaBean_PetActiveBlessRe)luaObject;
            // petBlessLevels is pushed as a single value, whatever the length of the list.
            LuaManager.Push(L, re.petBlessLevels);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petBlessTypes(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DC24));
            }
            PetLuaBean_PetActiveBlessRe re = (PetLuaBean_PetActiveBlessRe)luaObject;
            LuaManager.Push(L, re.petBlessTypes);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petBlessLevels(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DD34));
            }
            PetLuaBean_PetActiveBlessRe re = (PetLuaBean_PetActiveBlessRe) luaObject;
            // The value assigned in Lua sits in slot 3. GetList_Int32 converts it, and the new
            // list replaces the bean's petBlessLevels outright.
            re.petBlessLevels = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petBlessTypes(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DC7E));
            }
            PetLuaBean_PetActiveBlessRe re = (PetLuaBean_PetActiveBlessRe) luaObject;
            // petBlessTypes is replaced the same way, and the setter returns 0 because it pushes
            // nothing.
            re.petBlessTypes = LuaManager.GetList_Int32(L, 3);
            return 0;
        }
    }
}
