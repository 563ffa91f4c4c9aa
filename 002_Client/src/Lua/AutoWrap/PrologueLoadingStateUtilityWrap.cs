/*
 * Exposes the PrologueLoadingStateUtility class to Lua scripts. Register builds a table of
 * callable methods and one static property accessor pair, then hands them to
 * LuaManager.RegisterLib under the full type name. After that, Lua calls land in the private
 * static callbacks. Each callback reads its arguments from the Lua stack, calls into the C# object
 * and returns how many values it pushed back. Register must have run on a Lua state before scripts
 * there can reach the type.
 */
using System;
using Lua;
using LuaInterface;
using Client.InGameFSM;

namespace Lua.AutoWrap
{
    public class PrologueLoadingStateUtilityWrap
    {
        public PrologueLoadingStateUtilityWrap ()
        {
            // Constructing the wrapper only triggers RuntimeInit.Guard.Initialize; all binding
            // work is static and happens in Register.
            RuntimeInit.Guard.Initialize();
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(StringTable.Decoder.Get(157220), New),
                new LuaMethod(StringTable.Decoder.Get(157230), GetClassType),
                new LuaMethod(StringTable.Decoder.Get(38630), OnEnter),
                new LuaMethod(StringTable.Decoder.Get(426324), OnExit),
            };

            LuaField[] fields = new LuaField[]
            {
                new LuaField(StringTable.Decoder.Get(184008), get_Instance, set_Instance),
            };

            // Passing typeof(object) as the base type means no C# base class is linked on the Lua
            // side, unlike PropsItemTemplateWrap, which passes ItemBaseTemplate.
            LuaManager.RegisterLib(L, "Client.InGameFSM.PrologueLoadingStateUtility", typeof(PrologueLoadingStateUtility), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a zero-argument call constructs. Any other argument count raises a Lua error
            // carrying that count, so New(x) reports 1.
            if (count == 0)
            {
                PrologueLoadingStateUtility obj = new PrologueLoadingStateUtility();
                // Returning 1 tells Lua that exactly one result, the new object, was pushed.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(674204) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType( IntPtr L )
        {
            LuaManager.Push(L, typeof(PrologueLoadingStateUtility));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnEnter(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Slot 1 holds the target object, so a method-style call obj:OnEnter() gives a count
            // of 1. Passing extra arguments lands in the error branch.
            if (count == 1)
            {
                PrologueLoadingStateUtility obj = (PrologueLoadingStateUtility)LuaManager.GetNetObject(L, 1);
                obj.OnEnter();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(674344) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnExit(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                PrologueLoadingStateUtility obj = (PrologueLoadingStateUtility)LuaManager.GetNetObject(L, 1);
                obj.OnExit();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Decoder.Get(674492) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            // Pushes the static Instance as it currently stands, whatever Lua or C# last assigned
            // to it.
            LuaManager.Push(L, PrologueLoadingStateUtility.Instance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Instance(IntPtr L)
        {
            // The new value is read from stack slot 3, the same slot the field setters in
            // PropsItemTemplateWrap read. A value of another non-null type makes the explicit cast
            // throw.
            PrologueLoadingStateUtility.Instance = (PrologueLoadingStateUtility)LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
