/*
 * Exposes UIConstellationViceStarTop to Lua scripts under the name
 * Client.UI.Window.UIConstellationViceStarTop. Register builds a table of native callbacks and
 * hands it to LuaManager.RegisterLib with an empty field list, so Lua sees methods but no
 * properties. Each callback reads its arguments from the Lua stack, checks how many there are,
 * casts slot 1 to the expected C# type, forwards the call, and returns how many values it pushed
 * back.
 */
using System;
using Lua;
using LuaInterface;
using Client;
using Client.UI;
using Client.UI.Window;
using Unique;
using UnityEngine;

namespace Lua.AutoWrap {
    public class UIConstellationViceStarTopWrap {
        public UIConstellationViceStarTopWrap() {}
        /// <summary>
        /// Must run against a live Lua state before any script refers to this type; each name
        /// string in the array is the key Lua code calls, paired with the callback of the same name
        /// below.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaMethod[] m = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("AttachTopDisplay", AttachTopDisplay),
                new LuaMethod("DetachTopDisplay", DetachTopDisplay),
                new LuaMethod("getTopCommonKey", getTopCommonKey),
                new LuaMethod("onAttachTopDisplay", onAttachTopDisplay),
                new LuaMethod("onClickExitButton", onClickExitButton),
            };

            // Left empty because no properties of the type are exposed to Lua.
            LuaField[] f = new LuaField[] {
            };

            LuaManager.RegisterLib(L, "Client.UI.Window.UIConstellationViceStarTop", typeof(UIConstellationViceStarTop), m, f, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // The constructor takes exactly one argument, the owning window in slot 1. For
            // example, UIConstellationViceStarTop.New(win) gives a count of 1, and the new object
            // is pushed and returned as one result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                UIPetConstellationViceStarWindow arg0 = (UIPetConstellationViceStarWindow)LuaManager.GetNetObject(L, 1);
                UIConstellationViceStarTop obj = new UIConstellationViceStarTop(arg0);
                LuaManager.Push(L, obj);
                return 1;
            } else {
                // Any other count, such as calling New() with no argument or with two, is reported
                // as a Lua error that names the count received.
                LuaDLL.luaL_error(L, "invalid arguments to method: UIConstellationViceStarTop.New, count = " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // Pushes the CLR Type object itself and reports one result; the arguments are not
            // checked at all.
            LuaManager.Push(L, typeof(UIConstellationViceStarTop));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int AttachTopDisplay(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // A count of 1 means only the receiver is present. obj:AttachTopDisplay() in Lua
            // passes obj as the first argument. Any extra argument makes the count 2 and takes the
            // error branch.
            if (count == 1) {
                UIConstellationViceStarTop obj = (UIConstellationViceStarTop)LuaManager.GetNetObject(L, 1);
                obj.AttachTopDisplay();
                // Zero results, because the wrapped method returns nothing to Lua.
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIConstellationViceStarTop.AttachTopDisplay, count = " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int DetachTopDisplay(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                UIConstellationViceStarTop obj = (UIConstellationViceStarTop)LuaManager.GetNetObject(L, 1);
                obj.DetachTopDisplay();
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIConstellationViceStarTop.DetachTopDisplay, count = " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getTopCommonKey(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                UIConstellationViceStarTop obj = (UIConstellationViceStarTop)LuaManager.GetNetObject(L, 1);
                // The only wrapped method that produces a result: the string is pushed and 1 is
                // returned, so Lua receives it as the call's value.
                string o = obj.getTopCommonKey();
                LuaDLL.lua_pushstring(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIConstellationViceStarTop.getTopCommonKey, count = " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int onAttachTopDisplay(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                UIConstellationViceStarTop obj = (UIConstellationViceStarTop)LuaManager.GetNetObject(L, 1);
                obj.onAttachTopDisplay();
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIConstellationViceStarTop.onAttachTopDisplay, count = " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int onClickExitButton(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                UIConstellationViceStarTop obj = (UIConstellationViceStarTop)LuaManager.GetNetObject(L, 1);
                obj.onClickExitButton();
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIConstellationViceStarTop.onClickExitButton, count = " + count);
                return 0;
            }
        }
    }
}
