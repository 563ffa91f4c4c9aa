/*
 * Lets Lua scripts create UIControl instances and read or write four of their properties:
 * ResourceID, ObjectRef, FullPathName and I18NKey. Register pairs each property name with a getter
 * and a setter. Every accessor fetches the target from stack slot 1, raises a Lua error with the
 * text Unknown when that yields null, then casts it and forwards to the property. Getters push one
 * value and setters read the new value from slot 3 and push nothing.
 */
using System;
using Lua;
using LuaInterface;
using Client;
using Client.UI;
using Client.UI.Window;
using Unique;
using UnityEngine;
using UIControl = Unique.UIEngine.UIManifest.UIControl;

namespace Lua.AutoWrap {
    public class UIControlWrap {
        public UIControlWrap() {}
        public static void Register(IntPtr L) {
            LuaMethod[] m = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
            };

            // These name strings are the property keys Lua uses. Three of the properties are
            // strings, while ObjectRef holds a GameObject.
            LuaField[] f = new LuaField[] {
                new LuaField("ResourceID", get_ResourceID, set_ResourceID),
                new LuaField("ObjectRef", get_ObjectRef, set_ObjectRef),
                new LuaField("FullPathName", get_FullPathName, set_FullPathName),
                new LuaField("I18NKey", get_I18NKey, set_I18NKey),
            };

            LuaManager.RegisterLib(L, "Unique.UIEngine.UIManifest.UIControl", typeof(UIControl), m, f, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Only the parameterless form is supported. Passing any argument makes the count
            // nonzero and raises an error instead of constructing.
            if (count == 0) {
                UIControl obj = new UIControl();
                LuaManager.Push(L, obj);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIControl.New, count = " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(UIControl));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ResourceID(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            // A null from slot 1 is reported as a Lua error before the cast and property read
            // below.
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIControl obj = (UIControl)o;
            LuaManager.Push(L, obj.ResourceID);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ResourceID(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIControl obj = (UIControl)o;
            // Slot 2 is not read. The new string is taken from slot 3, so the stack must hold the
            // target object first and the value third.
            obj.ResourceID = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ObjectRef(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIControl obj = (UIControl)o;
            LuaManager.Push(L, obj.ObjectRef);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ObjectRef(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIControl obj = (UIControl)o;
            // The value in slot 3 is cast to GameObject, so assigning an object of another type
            // fails at the cast instead of being stored.
            obj.ObjectRef = (GameObject)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_FullPathName(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIControl obj = (UIControl)o;
            LuaManager.Push(L, obj.FullPathName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_FullPathName(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIControl obj = (UIControl)o;
            obj.FullPathName = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_I18NKey(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIControl obj = (UIControl)o;
            LuaManager.Push(L, obj.I18NKey);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_I18NKey(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "Unknown");
            }
            UIControl obj = (UIControl)o;
            obj.I18NKey = LuaManager.GetString(L, 3);
            return 0;
        }
    }
}
