/*
 * Exposes PetLuaBean_DecomposePetRe to Lua scripts. Register installs a library named
 * Client.PetLuaBean_DecomposePetRe. Its New callback wraps a DecomposePetRe network object in a
 * new bean and pushes that bean back to Lua. Its field accessors let scripts read and replace ret
 * and petIds. Each callback reads its arguments from the Lua stack and returns the number of
 * values it pushed, as Lua C functions do.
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

    public class PetLuaBean_DecomposePetReWrap
    {
        public PetLuaBean_DecomposePetReWrap()
        {
            UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
        {
            // Each LuaMethod pairs a name looked up at run time with a static callback. Here New
            // builds a bean, and GetClassType reports the bean's type.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(PetLuaBean_DecomposePetReWrap.New)), new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), new LuaCSFunction(PetLuaBean_DecomposePetReWrap.GetClassType)) };
            // Each LuaField binds a getter and a setter. Reading a field in Lua is routed to
            // get_ret or get_petIds, and assigning it is routed to set_ret or set_petIds.
            LuaField[] fields = new LuaField[] { new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D26E), new LuaCSFunction(PetLuaBean_DecomposePetReWrap.get_ret), new LuaCSFunction(PetLuaBean_DecomposePetReWrap.set_ret)), new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D92E), new LuaCSFunction(PetLuaBean_DecomposePetReWrap.get_petIds), new LuaCSFunction(PetLuaBean_DecomposePetReWrap.set_petIds)) };
            // The callbacks are private and referenced only from these arrays, so Lua code reaches
            // them only after Register has run on the same state. The final argument names
            // PetLuaBeanBase as the parent type.
            LuaManager.RegisterLib(L, "Client.PetLuaBean_DecomposePetRe", typeof(PetLuaBean_DecomposePetRe), methods, fields, typeof(PetLuaBeanBase));
        }

        /// <summary>
        /// The attribute marks a static method as callable from native Lua code, which
        /// ahead-of-time compiled Mono builds need for callbacks.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop returns the argument count, and New accepts exactly one argument: the
            // network object to wrap. A call with two arguments falls through to the error, with 2
            // appended to the message.
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                DecomposePetRe re = (DecomposePetRe) LuaManager.GetNetObject(L, 1);
                PetLuaBean_DecomposePetRe victim = new PetLuaBean_DecomposePetRe(re);
                LuaManager.Push(L, victim);
                return 1;
            }
            LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D93E) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the bean's System.Type itself rather than an instance, and reports one
            // result.
            LuaManager.Push(L, typeof(PetLuaBean_DecomposePetRe));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ret(IntPtr L)
        {
            // Slot 1 holds the object whose field is being read. If it is null, a Lua error is
            // raised before the cast.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D36C));
            }
            PetLuaBean_DecomposePetRe re = (PetLuaBean_DecomposePetRe) luaObject;
            LuaManager.Push(L, re.ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petIds(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8D9C6));
            }
            PetLuaBean_DecomposePetRe re = (PetLuaBean_DecomposePetRe)luaObject;
            LuaManager.Push(L, re.petIds);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petIds(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DA12));
            }
            PetLuaBean_DecomposePetRe re = (PetLuaBean_DecomposePetRe)luaObject;
            // Setters read the assigned value from slot 3. GetList_Int32 turns it into the Int32
            // list that petIds holds. Nothing is pushed, so the setter returns 0.
            re.petIds = LuaManager.GetList_Int32(L, 3);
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
            PetLuaBean_DecomposePetRe re = (PetLuaBean_DecomposePetRe) luaObject;
            // The Lua number is cast to int, which truncates toward zero: 4.9 is stored as 4 and
            // -1.5 as -1.
            re.ret = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
