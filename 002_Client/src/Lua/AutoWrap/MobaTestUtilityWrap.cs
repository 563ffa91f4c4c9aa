/*
 * Exposes static MobaTestUtility helpers to Lua. The class cannot be instantiated from Lua,
 * because New always raises an error. Each helper wrapper requires exactly one argument in slot 1,
 * converts it, calls the matching static method and pushes the result as a single value. Any other
 * argument count raises a Lua error with the count appended. No fields are registered.
 */
namespace Lua.AutoWrap
{
    using System;
    using Client;
    using LuaInterface;
    using UnityEngine;
    using Lua;
    
    public class MobaTestUtilityWrap
    {

        public MobaTestUtilityWrap()
        {

        }

        public static void Register(System.IntPtr L)
        {
            LuaMethod[] Methods = new LuaMethod[]
            {
                new LuaMethod(@"New", New),
                new LuaMethod(@"GetClassType", GetClassType),
                new LuaMethod(@"IsCreated4MobaTest", IsCreated4MobaTest),
                new LuaMethod(@"PopMobaTestParameter", PopMobaTestParameter),
                new LuaMethod(@"SendCommand", SendCommand),
            };
            
            LuaField[] Fields = new LuaField[]
            {
            };

            LuaManager.RegisterLib(L, "Client.MobaTestUtility", typeof(Client.MobaTestUtility), Methods, Fields, typeof(object));
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // This raises whatever arguments are given, so Lua can only use the static members of
            // this class.
            LuaDLL.luaL_error(L, "Client.MobaTestUtility class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.MobaTestUtility));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsCreated4MobaTest(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The id is read as a number and truncated toward zero into a long before the
                // call, so 7.9 is looked up as 7.
                System.Int64 arg0 = (long)LuaManager.GetNumber(L, 1);
                System.Boolean o = Client.MobaTestUtility.IsCreated4MobaTest(arg0);
				LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.MobaTestUtility.IsCreated4MobaTest" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int PopMobaTestParameter(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                System.Int64 arg0 = (long)LuaManager.GetNumber(L, 1);
                // This takes the same kind of long id as IsCreated4MobaTest. The MobaTestParameter
                // it returns is pushed as one result, whose fields Lua can read through
                // MobaTestParameterWrap.
                Client.MobaTestParameter o = Client.MobaTestUtility.PopMobaTestParameter(arg0);
				LuaManager.Push(L,o);
                return 1;
            }
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.MobaTestUtility.PopMobaTestParameter" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SendCommand(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Slot 1 must resolve through GetNetObject to a string array; any other non-null
                // object makes the cast throw InvalidCastException rather than raise a Lua error.
                System.String[] arg0 = (string[])LuaManager.GetNetObject(L, 1);
                System.Boolean o = Client.MobaTestUtility.SendCommand(arg0);
				// The outcome of SendCommand is returned to Lua as a native boolean.
				LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.MobaTestUtility.SendCommand" + count);
            return 0;
        }
    }
}
