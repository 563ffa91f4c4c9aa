/*
 * Exposes the static head-image helpers of Client.UI.Window.UIRoleHeadUtility to Lua, together
 * with a no-argument constructor and a type lookup. Register maps each Lua name to a callback and
 * registers the library with object as its base type and no properties. Each helper callback picks
 * an overload by argument count, converts the stack slots to the helper's parameter types, and
 * pushes back the string the helper returns. Any argument count that has no matching branch raises
 * a Lua error that includes the count it received.
 */
namespace Lua.AutoWrap {
    using System;
    using LuaInterface;
    using Lua;
    using UnityEngine;
    using UI = Client.UI;

    public class UIRoleHeadUtilityWrap {
        public UIRoleHeadUtilityWrap() {
            Logger.EnterAnonymousMethod();
        }
        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod(Security.Algorithm.AesDecryptor.DecryptToString(157220), new LuaCSFunction(New)),
			new LuaMethod(Security.Algorithm.AesDecryptor.DecryptToString(157230), new LuaCSFunction(GetClassType)),
			new LuaMethod(Security.Algorithm.AesDecryptor.DecryptToString(865898), new LuaCSFunction(SetPetCareerSprite)),
			new LuaMethod(Security.Algorithm.AesDecryptor.DecryptToString(865938), new LuaCSFunction(SetPetHead)),
			new LuaMethod(Security.Algorithm.AesDecryptor.DecryptToString(865962), new LuaCSFunction(SetPetHeadShadow)),
			new LuaMethod(Security.Algorithm.AesDecryptor.DecryptToString(865998), new LuaCSFunction(SetRoleHead)),
            };

            // The field table is empty, so Lua code can reach this type only through the methods
            // listed above.
            LuaField[] fields = new LuaField[] {
            };

            // Unlike most names here, the library name is given as a literal, and object stands in
            // the base-type position, so no Unity base class is attached.
            LuaManager.RegisterLib(L, "Client.UI.Window.UIRoleHeadUtility", typeof(Client.UI.Window.UIRoleHeadUtility), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // A call with any arguments, for example New(x), takes the error branch and reports a
            // count of 1.
            if (count == 0) {
                UI.Window.UIRoleHeadUtility obj = new UI.Window.UIRoleHeadUtility();
                LuaManager.Push(L, obj);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, Security.Algorithm.AesDecryptor.DecryptToString(866024) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Client.UI.Window.UIRoleHeadUtility));
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetPetCareerSprite(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Exactly two arguments are expected: a UISprite in slot 1 and a number in slot 2,
            // which is truncated to an int.
            if (count == 2) {
                // The object from slot 1 is cast directly, so a value of another type throws
                // InvalidCastException here rather than raising a Lua error.
                UISprite arg0 = (UISprite)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                string obj = UI.Window.UIRoleHeadUtility.SetPetCareerSprite(arg0, arg1);
                LuaDLL.lua_pushstring(L, obj);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, Security.Algorithm.AesDecryptor.DecryptToString(866144) + count);
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetPetHead(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Only the argument count picks the overload. With 2 arguments the two-parameter
            // SetPetHead is called, and with 4 an extra int and a bool are passed. A call with 1
            // or 3 arguments falls through to the error.
            if (count == 2) {
                Unique.UIEngine.UITextureDisplay arg0 = (Unique.UIEngine.UITextureDisplay)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                string obj = UI.Window.UIRoleHeadUtility.SetPetHead(arg0, arg1);
                LuaDLL.lua_pushstring(L, obj);
                return 1;
            }
            else if (count == 4) {
                Unique.UIEngine.UITextureDisplay arg0 = (Unique.UIEngine.UITextureDisplay)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                // Slot 4 is read as a Lua boolean for the last parameter of the four-argument
                // overload.
                bool arg3 = LuaManager.GetBoolean(L, 4);
                string obj = UI.Window.UIRoleHeadUtility.SetPetHead(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushstring(L, obj);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, Security.Algorithm.AesDecryptor.DecryptToString(866294) + count);
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetPetHeadShadow(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Only the two-argument form exists, so SetPetHeadShadow with 3 arguments reports 3 in
            // its error.
            if (count == 2) {
                Unique.UIEngine.UITextureDisplay arg0 = (Unique.UIEngine.UITextureDisplay)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                string obj = UI.Window.UIRoleHeadUtility.SetPetHeadShadow(arg0, arg1);
                LuaDLL.lua_pushstring(L, obj);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, Security.Algorithm.AesDecryptor.DecryptToString(866428) + count);
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetRoleHead(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // With two arguments, slot 2 must hold a PlayerInfo object, and the helper derives the
            // head from that player.
            if (count == 2) {
                Unique.UIEngine.UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)LuaManager.GetNetObject(L, 1);
                Client.PlayerInfo arg1 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 2);
                string obj = UI.Window.UIRoleHeadUtility.SetRoleHead(arg0, arg1);
                LuaDLL.lua_pushstring(L, obj);
                return 1;
            }
            else if (count == 4) {
                Unique.UIEngine.UISpriteDisplay arg0 = (Unique.UIEngine.UISpriteDisplay)LuaManager.GetNetObject(L, 1);
                // The four-argument form passes career and gender as numbers cast through int to
                // their enums. For example, 3 becomes (CareerType)3, and the cast does not check
                // that this value is a defined member.
                Client.CareerType arg1 = (Client.CareerType)(int)LuaManager.GetNumber(L, 2);
                Client.GenderType arg2 = (Client.GenderType)(int)LuaManager.GetNumber(L, 3);
                int arg3 = (int)LuaManager.GetNumber(L, 4);
                string obj = UI.Window.UIRoleHeadUtility.SetRoleHead(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushstring(L, obj);
                return 1;
            }
            else {
                // Only counts 2 and 4 are handled, so 3 arguments, for example, end here.
                LuaDLL.luaL_error(L, Security.Algorithm.AesDecryptor.DecryptToString(866574) + count);
                return 0;
            }
        }
    }
}
