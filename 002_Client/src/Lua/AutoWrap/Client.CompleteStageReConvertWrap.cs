/*
 * Binds Client.CompleteStageReConvert to Lua under that name, with a zero-argument constructor, a
 * type query and one instance method. Every callback first counts the stack arguments and rejects
 * any other count with a Lua error that names the count. It then converts the slots and calls into
 * C#.
 */
namespace Lua.AutoWrap
{
    using System;
    using Lua;
    using UnityEngine;
    using LuaCSFunction = LuaInterface.LuaCSFunction;
    using LuaDLL = LuaInterface.LuaDLL;

    public class CompleteStageReConvertWrap
    {
        public CompleteStageReConvertWrap() => mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), New), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), GetClassType), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EEC2), Handle_CompleteStageRe) };
            // The empty array means no fields of this type are exposed to Lua.
            LuaField[] fields = {  };
            LuaManager.RegisterLib(L, "Client.CompleteStageReConvert", typeof(Client.CompleteStageReConvert), methods, fields, typeof(object));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                Client.CompleteStageReConvert obj = new Client.CompleteStageReConvert();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EEF2) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.CompleteStageReConvert));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Handle_CompleteStageRe(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The count of 3 includes the instance in slot 1, as a Lua colon call such as
            // obj:Handle_CompleteStageRe(7, "text") places it; the int goes in slot 2 and the
            // string in slot 3.
            if (count == 3)
            {
                Client.CompleteStageReConvert obj = (Client.CompleteStageReConvert)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 2);
                System.String arg1 = LuaManager.GetString(L, 3);
                obj.Handle_CompleteStageRe(arg0, arg1);
                // The C# method returns nothing, so zero results are reported to Lua.
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EF74) + count);
                return 0;
            }
        }

    }
}
