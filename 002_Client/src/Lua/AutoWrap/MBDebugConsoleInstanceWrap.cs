/*
 * Exposes the static Execute method of Client.MBDebugConsoleInstance to Lua as
 * "Client.MBDebugConsoleInstance", with no fields. Lua cannot construct the type: New only raises
 * an error, while GetClassType still hands back the System.Type. Execute passes one string
 * argument directly to the static C# method.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using Client;
    using UnityEngine;
    using Object = UnityEngine.Object;
    using CSObject = System.Object;
    using CSMethodBase = System.Reflection.MethodBase;
    using CSConstructorInfo = System.Reflection.ConstructorInfo;
    using CSMethodInfo = System.Reflection.MethodInfo;
    using CSEventInfo = System.Reflection.EventInfo;
    using CSFieldInfo = System.Reflection.FieldInfo;
    using CSPropertyInfo = System.Reflection.PropertyInfo;

    public class MBDebugConsoleInstanceWrap
    {
        public MBDebugConsoleInstanceWrap()
        { // Constructor
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod(EncryptedStrings.Get(157220), New), 
                new LuaMethod(EncryptedStrings.Get(157230), GetClassType), 
                new LuaMethod(EncryptedStrings.Get(524378), Execute), 
            };
            LuaField[] fields = new LuaField[]{
            };
            LuaManager.RegisterLib(L, "Client.MBDebugConsoleInstance", typeof(Client.MBDebugConsoleInstance), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Raises a Lua error on every call, whatever the argument count, so this wrapper never
            // yields an instance.
            LuaDLL.luaL_error(L, EncryptedStrings.Get(524396));
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.MBDebugConsoleInstance));
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Execute(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // Execute is static, so exactly one value is expected: the command string in slot 1.
            // No instance is read, and nothing is pushed back to Lua.
            if (argCount == 1)
            {
                string command = LuaManager.GetString(L, 1);
                Client.MBDebugConsoleInstance.Execute(command);
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(524544) + argCount);
            return 0;
        }

    }
}
