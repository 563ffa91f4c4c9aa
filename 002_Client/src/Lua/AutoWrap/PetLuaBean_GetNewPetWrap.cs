/*
 * Makes PetLuaBean_GetNewPet available to Lua as Client.PetLuaBean_GetNewPet, derived from
 * PetLuaBeanBase. New turns one network object into a bean and pushes it. A single field, petId,
 * is readable and writable through a getter and setter pair.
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

    public class PetLuaBean_GetNewPetWrap
    {
        public PetLuaBean_GetNewPetWrap()
        {
            UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(PetLuaBean_GetNewPetWrap.New)), new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), new LuaCSFunction(PetLuaBean_GetNewPetWrap.GetClassType)) };
            // Only one field is bound, so petId is the only bean data that scripts can access
            // through this wrapper.
            LuaField[] fields = new LuaField[] { new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7B750), new LuaCSFunction(PetLuaBean_GetNewPetWrap.get_petId), new LuaCSFunction(PetLuaBean_GetNewPetWrap.set_petId)) };
            LuaManager.RegisterLib(L, "Client.PetLuaBean_GetNewPet", typeof(PetLuaBean_GetNewPet), methods, fields, typeof(PetLuaBeanBase));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                // New expects its single argument to be an UpgradeStarRe object, and that object
                // is what the PetLuaBean_GetNewPet constructor receives. Any other argument type
                // fails at the cast.
                UpgradeStarRe re = (UpgradeStarRe) LuaManager.GetNetObject(L, 1);
                PetLuaBean_GetNewPet victim = new PetLuaBean_GetNewPet(re);
                LuaManager.Push(L, victim);
                return 1;
            }
            // A wrong argument count raises a Lua error whose message ends with the count
            // received, for example 0 when New is called with no arguments.
            LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x8DADC) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(PetLuaBean_GetNewPet));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petId(IntPtr L)
        {
            // The bean comes from slot 1. If the lookup yields null, a Lua error is raised before
            // the bean is used.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7B84C));
            }
            PetLuaBean_GetNewPet re = (PetLuaBean_GetNewPet) luaObject;
            LuaManager.Push(L, re.petId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7B896));
            }
            PetLuaBean_GetNewPet re = (PetLuaBean_GetNewPet) luaObject;
            // The new value comes from slot 3 and is truncated to int: 7.6 becomes 7. Nothing is
            // pushed, hence the return value of 0.
            re.petId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
