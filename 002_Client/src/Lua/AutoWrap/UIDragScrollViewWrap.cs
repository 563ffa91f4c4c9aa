/*
 * Exposes the UIDragScrollView component to Lua under the bare name UIDragScrollView. Lua gets a
 * constructor, the type object, and read and write access to the scrollView field. Unlike the
 * other wrappers, it passes MonoBehaviour rather than object as the final argument to RegisterLib.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;
using Client;
using Client.UI;

namespace Lua.AutoWrap {
    public class UIDragScrollViewWrap {
        public UIDragScrollViewWrap() {}
        public static void Register(IntPtr L) {
            LuaMethod[] m = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
            };

            LuaField[] f = new LuaField[] {
                new LuaField("scrollView", get_scrollView, set_scrollView),
            };

            LuaManager.RegisterLib(L, "UIDragScrollView", typeof(UIDragScrollView), m, f, typeof(MonoBehaviour));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0) {
                UIDragScrollView obj = new UIDragScrollView();
                LuaManager.Push(L, obj);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIDragScrollView.New, count = " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(UIDragScrollView));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_scrollView(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            // A null target in slot 1 becomes a Lua error before the cast.
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIDragScrollView obj = (UIDragScrollView)o;
            LuaManager.Push(L, obj.scrollView);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_scrollView(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIDragScrollView obj = (UIDragScrollView)o;
            // The new value comes from slot 3 and must be a UIScrollView; any other type fails the
            // cast instead of being assigned.
            obj.scrollView = (UIScrollView)LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
