/*
 * Exposes ScrollPanelBT to Lua scripts. Register builds a table of three callable functions and
 * three field accessor pairs, then hands them to LuaManager.RegisterLib with MonoBehaviour as the
 * base type. Each callback is a static LuaCSFunction: it reads its arguments from the Lua stack of
 * state L, acts on the C# object, pushes any result and returns how many values it pushed.
 * Instance callbacks expect the ScrollPanelBT at stack slot 1. Wrong argument counts are reported
 * through luaL_error, with the count appended to the message.
 */
namespace Lua.AutoWrap
{
    using System;
    using UnityEngine;
    using Lua;
    using LuaInterface;
    using System.Collections.Generic;

    public class ScrollPanelBTWrap
    {
        public ScrollPanelBTWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
        {
            // Each method entry pairs a Lua-visible name with its callback. New, GetClassType and
            // Refresh are the only callable members this wrapper exposes.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(ScrollPanelBTWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662e), new LuaCSFunction(ScrollPanelBTWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x7fdd4), new LuaCSFunction(ScrollPanelBTWrap.Refresh)) };
            // Every field gets both a getter and a setter, so Lua can read and assign tranNames,
            // itemParent and clipPanel.
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa96fe), new LuaCSFunction(ScrollPanelBTWrap.get_tranNames), new LuaCSFunction(ScrollPanelBTWrap.set_tranNames)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9714), new LuaCSFunction(ScrollPanelBTWrap.get_itemParent), new LuaCSFunction(ScrollPanelBTWrap.set_itemParent)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa972c), new LuaCSFunction(ScrollPanelBTWrap.get_clipPanel), new LuaCSFunction(ScrollPanelBTWrap.set_clipPanel)) };
            // typeof(ScrollPanelBT) ties the library to the type the callbacks cast to, and
            // MonoBehaviour is passed as its base type.
            LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9742), typeof(global::ScrollPanelBT), methods, fields, typeof(MonoBehaviour));
        }

        /// <summary>
        /// MonoPInvokeCallback marks the static method as a target that native Lua code can call
        /// back into, which AOT-compiled Unity builds need for delegates handed to native code. The
        /// same attribute is on every callback below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_clipPanel(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            // A nil or unresolved object at slot 1 is turned into a Lua error before the cast. An
            // object of another type fails the cast with InvalidCastException instead.
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9994));
            }
            global::ScrollPanelBT bt = (global::ScrollPanelBT) luaObject;
            LuaManager.Push(L, bt.clipPanel);
            // Returning 1 tells Lua that one pushed value, the field's current content, is the
            // result.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_itemParent(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa98ec));
            }
            global::ScrollPanelBT bt = (global::ScrollPanelBT) luaObject;
            LuaManager.Push(L, bt.itemParent);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_tranNames(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9848));
            }
            global::ScrollPanelBT bt = (global::ScrollPanelBT) luaObject;
            LuaManager.Push(L, bt.tranNames);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // No arguments are read: the System.Type of ScrollPanelBT is pushed as the single
            // result, whatever Lua passes.
            LuaManager.Push(L, typeof(global::ScrollPanelBT));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Only a call with no arguments constructs. For example, calling New with 2 arguments
            // skips construction and raises an error whose message ends in 2.
            if (num == 0)
            {
                global::ScrollPanelBT deleg = new global::ScrollPanelBT();
                LuaManager.Push(L, deleg);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9760) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Refresh(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Exactly one stack value is required: the instance, as passed by a Lua colon call
            // such as panel:Refresh(). Refresh yields nothing, so zero results are reported.
            if (num == 1)
            {
                global::ScrollPanelBT netObject = (global::ScrollPanelBT) LuaManager.GetNetObject(L, 1);
                netObject.Refresh();
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa97d0) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_clipPanel(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa99e6));
            }
            global::ScrollPanelBT bt = (global::ScrollPanelBT) luaObject;
            // Setters skip slot 2 and take the new value from slot 3, following Lua's object, key,
            // value order for assignments. The cast throws if Lua passes something that is not a
            // UIPanel.
            bt.clipPanel = (global::UIPanel) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_itemParent(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9940));
            }
            global::ScrollPanelBT bt = (global::ScrollPanelBT) luaObject;
            // Same pattern as set_clipPanel: the value in slot 3 must be a Transform or the cast
            // throws.
            bt.itemParent = (Transform) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_tranNames(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa989a));
            }
            global::ScrollPanelBT bt = (global::ScrollPanelBT) luaObject;
            bt.tranNames = (List<Transform>) LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
