/*
 * Makes the Unity component Unique.UIEngine.MBUIManifest reachable from Lua, with a constructor, a
 * type lookup and one read-write field, manifest. The getter and setter follow the same pattern:
 * resolve the component from stack slot 1, raise an error if it is missing, then read or write its
 * manifest member. Unlike the other wrappers here, this library is registered with
 * UnityEngine.MonoBehaviour as its parent type, and its name comes from EncryptedStrings.Get
 * rather than a literal.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using Unique.UIEngine;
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

    public class MBUIManifestWrap
    {
        public MBUIManifestWrap()
        { // Constructor
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod(EncryptedStrings.Get(157220), New), 
                new LuaMethod(EncryptedStrings.Get(157230), GetClassType), 
            };
            // manifest gets both a getter and a setter, so Lua can read and assign it.
            LuaField[] fields = new LuaField[]{
                new LuaField(EncryptedStrings.Get(524682), get_manifest, set_manifest), 
            };
            LuaManager.RegisterLib(L, EncryptedStrings.Get(524702), typeof(Unique.UIEngine.MBUIManifest), methods, fields, typeof(UnityEngine.MonoBehaviour));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Only a call with zero arguments creates a component; any other count raises a Lua
            // error with the count appended.
            int argCount = LuaDLL.lua_gettop(L);

            if (argCount == 0)
            {
                Unique.UIEngine.MBUIManifest obj = new Unique.UIEngine.MBUIManifest();
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(524762) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Unique.UIEngine.MBUIManifest));
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_manifest(IntPtr L)
        {
            // Slot 1 must resolve to the component, or a Lua error is raised.
            object target;
            target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(524872));
            }
            Unique.UIEngine.MBUIManifest luaMBUIManifest = (Unique.UIEngine.MBUIManifest)target;
            LuaManager.Push(L, luaMBUIManifest.manifest);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_manifest(IntPtr L)
        {
            object target;
            target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(524952));
            }
            Unique.UIEngine.MBUIManifest luaMBUIManifest = (Unique.UIEngine.MBUIManifest)target;
            // The new value comes from slot 3, and slot 2 goes unread. The cast accepts only a
            // UIManifest or null; any other type throws an InvalidCastException.
            luaMBUIManifest.manifest = (Unique.UIEngine.UIManifest)LuaManager.GetNetObject(L, 3);
            return 0;
        }

    }
}
