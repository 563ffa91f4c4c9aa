/*
 * Exposes UIRenderDepth to Lua as a library with a constructor, a type lookup and one sortingOrder
 * property. Register pairs each Lua name with a static callback and passes the tables to
 * LuaManager.RegisterLib, with MonoBehaviour as the base type. Each callback reads its arguments
 * from the Lua stack of state L and returns how many results it pushed.
 */
namespace Lua.AutoWrap {
    using System;
    using LuaInterface;
    using Lua;
    using UnityEngine;

    public class UIRenderDepthWrap {
        public UIRenderDepthWrap() {
            Logger.EnterAnonymousMethod();
        }
        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod(Security.Algorithm.AesDecryptor.DecryptToString(157220), new LuaCSFunction(New)),
			new LuaMethod(Security.Algorithm.AesDecryptor.DecryptToString(157230), new LuaCSFunction(GetClassType)),
            };

            LuaField[] fields = new LuaField[] {
            new LuaField(Security.Algorithm.AesDecryptor.DecryptToString(832488), new LuaCSFunction(get_sortingOrder), new LuaCSFunction(set_sortingOrder))};

            LuaManager.RegisterLib(L, Security.Algorithm.AesDecryptor.DecryptToString(865756), typeof(global::UIRenderDepth), methods, fields, typeof(UnityEngine.MonoBehaviour));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments constructs anything. Any other count, for example 1,
            // raises a Lua error whose message ends with that count.
            if (count == 0) {
                global::UIRenderDepth obj = new global::UIRenderDepth();
                LuaManager.Push(L, obj);
                // One result, the new object, is left on the stack for the Lua caller.
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, Security.Algorithm.AesDecryptor.DecryptToString(865786) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(global::UIRenderDepth));
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_sortingOrder(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            // A null object in slot 1 is reported as a Lua error, so the getter names the problem
            // instead of failing later on the cast or field read.
            if (o == null) {
                LuaDLL.luaL_error(L, Security.Algorithm.AesDecryptor.DecryptToString(838610));
            }
            global::UIRenderDepth obj = (global::UIRenderDepth)o;
            LuaManager.Push(L, obj.sortingOrder);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_sortingOrder(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, Security.Algorithm.AesDecryptor.DecryptToString(838698));
            }
            global::UIRenderDepth obj = (global::UIRenderDepth)o;
            // The object sits in slot 1 and the assigned value in slot 3. The (int) cast drops any
            // fraction, so a Lua value of 2.7 stores 2. The method returns 0 because it pushes
            // nothing.
            obj.sortingOrder = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
