/*
 * Exposes the UIGetPetManager singleton to Lua: Register installs six callbacks and two fields,
 * Instance and IsAutoShow, in a library named after the type with object as its base. Lua cannot
 * construct the manager, since New always raises an error, so scripts reach it through the static
 * Instance field and call the pet methods on that object. The four pet methods share one shape:
 * exactly two arguments, with slot 1 holding the manager and slot 2 a number truncated to an int
 * pet id. IsNewPet and NeedShowPet push a boolean, while PushNew and ShowPet return nothing.
 */
namespace Lua.AutoWrap {
    using System;
    using Client;
    using Client.UI;
    using Lua;
    using LuaInterface;

    public class UIGetPetManagerWrap {
        
        public UIGetPetManagerWrap() {
            ObfuscationRuntime.Guard.Initialize();
        }
        
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(157220), new LuaInterface.LuaCSFunction(New)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(807518), new LuaInterface.LuaCSFunction(IsNewPet)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(807538), new LuaInterface.LuaCSFunction(NeedShowPet)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(807564), new LuaInterface.LuaCSFunction(PushNew)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(807582), new LuaInterface.LuaCSFunction(ShowPet))};
            // Each field pairs a getter callback with a setter callback; Instance maps to a static
            // member, while IsAutoShow maps to a property read from a manager object.
            Lua.LuaField[] fields = new Lua.LuaField[] {
                    new Lua.LuaField(ObfuscationRuntime.StringTable.Get(184008), new LuaInterface.LuaCSFunction(get_Instance), new LuaInterface.LuaCSFunction(set_Instance)),
                    new Lua.LuaField(ObfuscationRuntime.StringTable.Get(807600), new LuaInterface.LuaCSFunction(get_IsAutoShow), new LuaInterface.LuaCSFunction(set_IsAutoShow))};
            Lua.LuaManager.RegisterLib(L, "Client.UI.UIGetPetManager", typeof(Client.UI.UIGetPetManager), methods, fields, typeof(object));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            // Raises an error whatever arguments are passed, so no manager can be created from
            // Lua.
            LuaInterface.LuaDLL.luaL_error(L, ObfuscationRuntime.StringTable.Get(807624));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.UI.UIGetPetManager));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsNewPet(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Requires exactly two arguments, the manager and the pet id; any other count falls to
            // the error below with the count appended.
            if ((count == 2)) {
                Client.UI.UIGetPetManager manager;
                manager = ((Client.UI.UIGetPetManager)(Lua.LuaManager.GetNetObject(L, 1)));
                System.Int32 petId;
                // Truncates the Lua number, so a pet id of 12.7 reaches IsNewPet as 12.
                petId = (int)Lua.LuaManager.GetNumber(L, 2);
                System.Boolean obj = manager.IsNewPet(petId);
                // Pushed as a Lua boolean through lua_pushboolean rather than LuaManager.Push,
                // giving one result.
                LuaInterface.LuaDLL.lua_pushboolean(L, obj);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, (ObfuscationRuntime.StringTable.Get(807764) + count));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int NeedShowPet(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Client.UI.UIGetPetManager manager;
                manager = ((Client.UI.UIGetPetManager)(Lua.LuaManager.GetNetObject(L, 1)));
                System.Int32 petId;
                petId = (int)Lua.LuaManager.GetNumber(L, 2);
                // Uses the same argument layout as IsNewPet; only the queried member differs.
                System.Boolean obj = manager.NeedShowPet(petId);
                LuaInterface.LuaDLL.lua_pushboolean(L, obj);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, (ObfuscationRuntime.StringTable.Get(807890) + count));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int PushNew(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Client.UI.UIGetPetManager manager;
                manager = ((Client.UI.UIGetPetManager)(Lua.LuaManager.GetNetObject(L, 1)));
                System.Int32 petId;
                petId = (int)Lua.LuaManager.GetNumber(L, 2);
                // PushNew has no result, so zero values go back to Lua.
                manager.PushNew(petId);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, (ObfuscationRuntime.StringTable.Get(808022) + count));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ShowPet(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Client.UI.UIGetPetManager manager;
                manager = ((Client.UI.UIGetPetManager)(Lua.LuaManager.GetNetObject(L, 1)));
                System.Int32 petId;
                petId = (int)Lua.LuaManager.GetNumber(L, 2);
                // Like PushNew, this call returns nothing to Lua.
                manager.ShowPet(petId);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, (ObfuscationRuntime.StringTable.Get(808146) + count));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Instance(System.IntPtr L) {
            // Reads the static Instance without looking at the stack, so any arguments passed are
            // ignored.
            Lua.LuaManager.Push(L, Client.UI.UIGetPetManager.Instance);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Instance(System.IntPtr L) {
            // The new value is read from slot 3, the same slot set_IsAutoShow uses for its
            // assigned value while its target sits in slot 1.
            Client.UI.UIGetPetManager.Instance = ((Client.UI.UIGetPetManager)(Lua.LuaManager.GetNetObject(L, 3)));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_IsAutoShow(System.IntPtr L) {
            // Slot 1 must hold the manager; if GetLuaObject yields null, a Lua error is raised
            // before the property is read.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) 
            {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscationRuntime.StringTable.Get(808270));
            }
            Client.UI.UIGetPetManager manager = ((Client.UI.UIGetPetManager)(o));
            Lua.LuaManager.Push(L, manager.IsAutoShow);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_IsAutoShow(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) 
            {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscationRuntime.StringTable.Get(808354));
            }
            Client.UI.UIGetPetManager manager = ((Client.UI.UIGetPetManager)(o));
            // GetBoolean reads slot 3, the value being assigned, while slot 1 holds the manager
            // whose property changes.
            manager.IsAutoShow = Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
