/*
 * Binds Client.InGameFSM.MainCityDialogStateUtility to Lua: a parameterless constructor, a type
 * lookup, the instance methods OnEnter, OnExit and PreSpawnAnimGadgets, and a static Instance
 * field that Lua can both read and assign. The method callbacks take the target object from slot 1
 * and any parameter from slot 2, call into C#, and report zero results. Because Instance is
 * static, the getter and setter read no object from the stack. Assigning the field from Lua goes
 * through the C# static setter, not a copy held on the Lua side.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using Client.InGameFSM;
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

    public class MainCityDialogStateUtilityWrap
    {
        public MainCityDialogStateUtilityWrap()
        { // Constructor
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod(EncryptedStrings.Get(157220), New), 
                new LuaMethod(EncryptedStrings.Get(157230), GetClassType), 
                new LuaMethod(EncryptedStrings.Get(38630), OnEnter), 
                new LuaMethod(EncryptedStrings.Get(426324), OnExit), 
                new LuaMethod(EncryptedStrings.Get(525032), PreSpawnAnimGadgets), 
            };
            // Instance gets both accessors, and both work on the static member.
            LuaField[] fields = new LuaField[]{
                new LuaField(EncryptedStrings.Get(184008), get_Instance, set_Instance), 
            };
            LuaManager.RegisterLib(L, "Client.InGameFSM.MainCityDialogStateUtility", typeof(Client.InGameFSM.MainCityDialogStateUtility), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Only a call with no arguments builds a new object; any other count raises a Lua
            // error that reports the count.
            int argCount = LuaDLL.lua_gettop(L);

            if (argCount == 0)
            {
                Client.InGameFSM.MainCityDialogStateUtility obj = new Client.InGameFSM.MainCityDialogStateUtility();
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(525074) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.InGameFSM.MainCityDialogStateUtility));
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnEnter(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // OnEnter and OnExit need only the instance, so a call must pass exactly one value.
            // Calling with a dot and no object passes zero values and fails here.
            if (argCount == 1)
            {
                Client.InGameFSM.MainCityDialogStateUtility luaMainCityDialogStateUtility;
                luaMainCityDialogStateUtility = (Client.InGameFSM.MainCityDialogStateUtility)LuaManager.GetNetObject(L, 1);
                luaMainCityDialogStateUtility.OnEnter();
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(525212) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnExit(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            if (argCount == 1)
            {
                Client.InGameFSM.MainCityDialogStateUtility luaMainCityDialogStateUtility;
                luaMainCityDialogStateUtility = (Client.InGameFSM.MainCityDialogStateUtility)LuaManager.GetNetObject(L, 1);
                luaMainCityDialogStateUtility.OnExit();
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(525358) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int PreSpawnAnimGadgets(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // PreSpawnAnimGadgets expects the instance plus a map id, two values in all.
            if (argCount == 2)
            {
                Client.InGameFSM.MainCityDialogStateUtility luaMainCityDialogStateUtility;
                luaMainCityDialogStateUtility = (Client.InGameFSM.MainCityDialogStateUtility)LuaManager.GetNetObject(L, 1);
                int mapId;
                // The int cast truncates the Lua number, so 1001.9 becomes map id 1001.
                mapId = (int)LuaManager.GetNumber(L, 2);
                luaMainCityDialogStateUtility.PreSpawnAnimGadgets(mapId);
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(525502) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
            // Reads the static property directly, without consulting any stack argument.
            LuaManager.Push(L, Client.InGameFSM.MainCityDialogStateUtility.Instance);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_Instance(IntPtr L)
        {
            // The value comes from slot 3, as in the other field setters. It is cast to the
            // utility type, so a value of another type throws an InvalidCastException.
            Client.InGameFSM.MainCityDialogStateUtility.Instance = (Client.InGameFSM.MainCityDialogStateUtility)LuaManager.GetNetObject(L, 3);
            return 0;
        }

    }
}
