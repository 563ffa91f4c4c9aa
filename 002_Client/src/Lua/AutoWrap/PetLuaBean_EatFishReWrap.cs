/*
 * Binds PetLuaBean_EatFishRe into Lua under the name Client.PetLuaBean_EatFishRe, with
 * PetLuaBeanBase as its parent type. Scripts call New with one EatFishRe network object to get a
 * wrapping bean. They then read or assign the four integer fields ret, petId, fishId and
 * petVersion through a getter and setter pair for each field. Getters push one value and return 1.
 * Setters store a value and return 0.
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

    public class PetLuaBean_EatFishReWrap
    {
        public PetLuaBean_EatFishReWrap()
        {
            UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
        {
            // Only two methods are registered: the constructor and the type query. Every other
            // member reaches Lua through the field table below.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(PetLuaBean_EatFishReWrap.New)), new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), new LuaCSFunction(PetLuaBean_EatFishReWrap.GetClassType)) };
            // There are four field bindings, each pairing a getter with its setter. A field left
            // out of this array cannot be read or written from Lua, even if the bean has it.
            LuaField[] fields = new LuaField[] { new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D26E), new LuaCSFunction(PetLuaBean_EatFishReWrap.get_ret), new LuaCSFunction(PetLuaBean_EatFishReWrap.set_ret)), new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7B750), new LuaCSFunction(PetLuaBean_EatFishReWrap.get_petId), new LuaCSFunction(PetLuaBean_EatFishReWrap.set_petId)), new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x79FC4), new LuaCSFunction(PetLuaBean_EatFishReWrap.get_fishId), new LuaCSFunction(PetLuaBean_EatFishReWrap.set_fishId)), new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D2C8), new LuaCSFunction(PetLuaBean_EatFishReWrap.get_petVersion), new LuaCSFunction(PetLuaBean_EatFishReWrap.set_petVersion)) };
            // The class is registered under a fixed name but looks up its member names at run
            // time, so scripts must use the registered names exactly.
            LuaManager.RegisterLib(L, "Client.PetLuaBean_EatFishRe", typeof(PetLuaBean_EatFishRe), methods, fields, typeof(PetLuaBeanBase));
        }

        /// <summary>
        /// Native Lua invokes this static callback directly, so the attribute must stay on every
        /// callback for ahead-of-time compiled builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // The only accepted form is a single argument. For any other count, including zero,
            // luaL_error is raised with the actual count appended, and 0 is returned afterwards.
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                // The argument is cast straight to EatFishRe, so an object of any other type makes
                // the cast throw instead of producing a bean.
                EatFishRe re = (EatFishRe) LuaManager.GetNetObject(L, 1);
                PetLuaBean_EatFishRe victim = new PetLuaBean_EatFishRe(re);
                LuaManager.Push(L, victim);
                return 1;
            }
            LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DA5E) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Returns the bean type, not an instance, as its one pushed result.
            LuaManager.Push(L, typeof(PetLuaBean_EatFishRe));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_fishId(IntPtr L)
        {
            // Slot 1 is the bean whose field is being read. A null object raises a Lua error, and
            // each field uses its own message.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7A520));
            }
            PetLuaBean_EatFishRe re = (PetLuaBean_EatFishRe) luaObject;
            // fishId is pushed as one value, matching the return value of 1.
            LuaManager.Push(L, re.fishId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7B84C));
            }
            PetLuaBean_EatFishRe re = (PetLuaBean_EatFishRe) luaObject;
            LuaManager.Push(L, re.petId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petVersion(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D678));
            }
            PetLuaBean_EatFishRe re = (PetLuaBean_EatFishRe) luaObject;
            LuaManager.Push(L, re.petVersion);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ret(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D36C));
            }
            PetLuaBean_EatFishRe re = (PetLuaBean_EatFishRe) luaObject;
            LuaManager.Push(L, re.ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_fishId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7A56C));
            }
            PetLuaBean_EatFishRe re = (PetLuaBean_EatFishRe) luaObject;
            // The assigned value is taken from slot 3, with the bean in slot 1. The number is cast
            // to int, so an assignment of 12.8 stores 12.
            re.fishId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7B896));
            }
            PetLuaBean_EatFishRe re = (PetLuaBean_EatFishRe) luaObject;
            // petId follows the same conversion: -3.9 truncates toward zero to -3.
            re.petId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petVersion(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D6CC));
            }
            PetLuaBean_EatFishRe re = (PetLuaBean_EatFishRe) luaObject;
            // petVersion is converted the same way as the other integer fields, with truncation
            // toward zero.
            re.petVersion = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_ret(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D3B2));
            }
            PetLuaBean_EatFishRe re = (PetLuaBean_EatFishRe) luaObject;
            // ret is written the same way. The setter pushes nothing, so it returns 0.
            re.ret = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
