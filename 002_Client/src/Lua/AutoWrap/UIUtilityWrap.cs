/*
 * Exposes the static UIUtility API to Lua scripts. Register builds one table of callable functions
 * and one of properties, pairs each entry with a C# callback, and hands both to
 * LuaManager.RegisterLib under "Unique.UIEngine.UIUtility". Most callbacks follow the same path:
 * read the Lua argument count, convert stack values to C# types through LuaManager, forward them
 * to the matching UIUtility member, and push any result back. Each callback returns how many
 * values it pushed, and a wrong argument count ends in luaL_error with the count appended to the
 * message. Only OriginalWidth and OriginalHeight can be written from Lua.
 */
namespace Lua.AutoWrap
{
    using LuaInterface;
    using System;
    using Unique.UIEngine;
    using Obfuscation;
    using UnityEngine;

    public class UIUtilityWrap
    {
        /// <summary>
        /// The constructor runs RuntimeInitializer.Initialize; the registration and the callbacks
        /// are static and do not use an instance.
        /// </summary>
        public UIUtilityWrap()
        {
            RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Must run against a live Lua state before scripts can use UIUtility, because these tables
        /// are the only link between the Lua-side names and the callbacks below.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each function name comes from StringDecryptor.Get with a numeric key, so a renamed
            // or reordered key changes what Lua scripts must call, while the delegate still points
            // at the same C# method.
            LuaMethod[] l = new LuaMethod[] { new LuaMethod(StringDecryptor.Get(157220), new LuaCSFunction(UIUtilityWrap.New)), new LuaMethod(StringDecryptor.Get(157230), new LuaCSFunction(UIUtilityWrap.GetClassType)), new LuaMethod(StringDecryptor.Get(897824), new LuaCSFunction(UIUtilityWrap.ChangeUIOrder)), new LuaMethod(StringDecryptor.Get(897854), new LuaCSFunction(UIUtilityWrap.ChangeUIRenderDepthOrder)), new LuaMethod(StringDecryptor.Get(897906), new LuaCSFunction(UIUtilityWrap.CMToUI)), new LuaMethod(StringDecryptor.Get(897922), new LuaCSFunction(UIUtilityWrap.EnableUI)), new LuaMethod(StringDecryptor.Get(897942), new LuaCSFunction(UIUtilityWrap.GetAbsoluteWidgetBounds)), new LuaMethod(StringDecryptor.Get(897992), new LuaCSFunction(UIUtilityWrap.GetColorCode)), new LuaMethod(StringDecryptor.Get(898020), new LuaCSFunction(UIUtilityWrap.GetUIOrder)), new LuaMethod(StringDecryptor.Get(898044), new LuaCSFunction(UIUtilityWrap.GetUIType)), new LuaMethod(StringDecryptor.Get(898066), new LuaCSFunction(UIUtilityWrap.ScreenSizeToUI)), new LuaMethod(StringDecryptor.Get(898098), new LuaCSFunction(UIUtilityWrap.ScreenToUI)), new LuaMethod(StringDecryptor.Get(745098), new LuaCSFunction(UIUtilityWrap.SetParent)), new LuaMethod(StringDecryptor.Get(898122), new LuaCSFunction(UIUtilityWrap.Time2String)), new LuaMethod(StringDecryptor.Get(898148), new LuaCSFunction(UIUtilityWrap.UISizeToScreen)), new LuaMethod(StringDecryptor.Get(898180), new LuaCSFunction(UIUtilityWrap.UIToCM)), new LuaMethod(StringDecryptor.Get(898196), new LuaCSFunction(UIUtilityWrap.UIToScreen)) };
            // A null third argument leaves that property read-only from Lua; only the last two
            // entries supply setters.
            LuaField[] fields = new LuaField[] { new LuaField(StringDecryptor.Get(832908), new LuaCSFunction(UIUtilityWrap.get_UIPanel), null), new LuaField(StringDecryptor.Get(865756), new LuaCSFunction(UIUtilityWrap.get_UIRenderDepth), null), new LuaField(StringDecryptor.Get(898220), new LuaCSFunction(UIUtilityWrap.get_PPI), null), new LuaField(StringDecryptor.Get(898230), new LuaCSFunction(UIUtilityWrap.get_ScreenPhysicalSize), null), new LuaField(StringDecryptor.Get(898270), new LuaCSFunction(UIUtilityWrap.get_AspectRatio), null), new LuaField(StringDecryptor.Get(898296), new LuaCSFunction(UIUtilityWrap.get_UIWidth), null), new LuaField(StringDecryptor.Get(898314), new LuaCSFunction(UIUtilityWrap.get_UIHeight), null), new LuaField(StringDecryptor.Get(898334), new LuaCSFunction(UIUtilityWrap.get_OriginalWidth), new LuaCSFunction(UIUtilityWrap.set_OriginalWidth)), new LuaField(StringDecryptor.Get(898364), new LuaCSFunction(UIUtilityWrap.get_OriginalHeight), new LuaCSFunction(UIUtilityWrap.set_OriginalHeight)) };
            // Passing typeof(object) as the base type registers UIUtility with no wrapped parent
            // type.
            LuaManager.RegisterLib(L, "Unique.UIEngine.UIUtility", typeof(UIUtility), l, fields, typeof(object));
        }

        /// <summary>
        /// Needs exactly three arguments: panel order, render order, then a GameObject. The int
        /// casts truncate toward zero, so 3.9 becomes 3 and -1.5 becomes -1. It returns 0 because
        /// it pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ChangeUIOrder(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                int uIPanelOrder = (int) LuaManager.GetNumber(L, 1);
                int uIRenderOrder = (int) LuaManager.GetNumber(L, 2);
                // The explicit cast throws InvalidCastException when the third argument wraps some
                // other object type, but a null object passes through as null.
                GameObject gameObj = (GameObject) LuaManager.GetNetObject(L, 3);
                UIUtility.ChangeUIOrder(uIPanelOrder, uIRenderOrder, gameObj);
                return 0;
            }
            // Raises a Lua error whose message ends with the received count. For example, a call
            // with two arguments appends 2.
            LuaDLL.luaL_error(L, StringDecryptor.Get(898536) + num);
            return 0;
        }

        /// <summary>
        /// Takes a render order, truncated to int, and a GameObject, and pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ChangeUIRenderDepthOrder(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                int uIRenderOrder = (int) LuaManager.GetNumber(L, 1);
                GameObject gameObj = (GameObject) LuaManager.GetNetObject(L, 2);
                UIUtility.ChangeUIRenderDepthOrder(uIRenderOrder, gameObj);
                return 0;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(898660) + num);
            return 0;
        }

        /// <summary>
        /// Chooses a UIUtility.CMToUI overload by argument count and type, then pushes the float
        /// result as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CMToUI(IntPtr L)
        {
            float num3;
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Vector2 cM = LuaManager.GetVector2(L, 1);
                num3 = UIUtility.CMToUI(cM);
                LuaDLL.lua_pushnumber(L, (double) num3);
                return 1;
            }
            // Must run before the plain two-argument branch. That branch reads both slots as
            // numbers and would otherwise catch a table-plus-number call, such as a vector and a
            // scale.
            if ((num == 2) && LuaManager.CheckTypes(L, 1, typeof(LuaTable), typeof(float)))
            {
                Vector2 vector2 = LuaManager.GetVector2(L, 1);
                float num5 = (float) LuaManager.GetNumber(L, 2);
                num3 = UIUtility.CMToUI(vector2, num5);
                LuaDLL.lua_pushnumber(L, (double) num3);
                return 1;
            }
            // Reached with two arguments whose types failed the table-and-float check, and both
            // are read as numbers. A non-numeric value here is left to LuaManager.GetNumber to
            // handle.
            if (num == 2)
            {
                float num6 = (float) LuaManager.GetNumber(L, 1);
                float num7 = (float) LuaManager.GetNumber(L, 2);
                num3 = UIUtility.CMToUI(num6, num7);
                LuaDLL.lua_pushnumber(L, (double) num3);
                return 1;
            }
            // The three-number form passes all values as floats in their stack order.
            if (num == 3)
            {
                float cm = (float) LuaManager.GetNumber(L, 1);
                float num9 = (float) LuaManager.GetNumber(L, 2);
                float num10 = (float) LuaManager.GetNumber(L, 3);
                num3 = UIUtility.CMToUI(cm, num9, num10);
                LuaDLL.lua_pushnumber(L, (double) num3);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(898806) + num);
            return 0;
        }

        /// <summary>
        /// Takes one argument converted with LuaManager.GetBoolean and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int EnableUI(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                bool enabled = LuaManager.GetBoolean(L, 1);
                UIUtility.EnableUI(enabled);
                return 0;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(898916) + num);
            return 0;
        }

        /// <summary>
        /// Reads a Transform and pushes the returned Vector4 through LuaManager.Push, which gives
        /// the script a single value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetAbsoluteWidgetBounds(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                // The same cast rule as in ChangeUIOrder applies: a wrong object type throws, and
                // null goes through.
                Transform widget = (Transform) LuaManager.GetNetObject(L, 1);
                Vector4 absoluteWidgetBounds = UIUtility.GetAbsoluteWidgetBounds(widget);
                LuaManager.Push(L, absoluteWidgetBounds);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(899030) + num);
            return 0;
        }

        /// <summary>
        /// Ignores any arguments and always pushes the UIUtility Type object itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(UIUtility));
            return 1;
        }

        /// <summary>
        /// Converts a Lua color value with LuaManager.GetColor and returns the string that
        /// UIUtility.GetColorCode builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetColorCode(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Color color = LuaManager.GetColor(L, 1);
                string colorCode = UIUtility.GetColorCode(color);
                LuaDLL.lua_pushstring(L, colorCode);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(899174) + num);
            return 0;
        }

        /// <summary>
        /// The first argument is truncated to int before it selects the order type, so 1.8 is
        /// passed as 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetUIOrder(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                int type = (int) LuaManager.GetNumber(L, 1);
                GameObject inObj = (GameObject) LuaManager.GetNetObject(L, 2);
                int uIOrder = UIUtility.GetUIOrder(type, inObj);
                // The int result widens implicitly to a double for lua_pushnumber, so Lua sees a
                // number with no fractional part.
                LuaDLL.lua_pushnumber(L, uIOrder);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(899296) + num);
            return 0;
        }

        /// <summary>
        /// Looks up a type by the name string and pushes whatever Type value UIUtility.GetUIType
        /// returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetUIType(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                string typeName = LuaManager.GetString(L, 1);
                System.Type uIType = UIUtility.GetUIType(typeName);
                LuaManager.Push(L, uIType);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(899414) + num);
            return 0;
        }

        /// <summary>
        /// Construction from Lua is refused outright. The call reports an error with a fixed
        /// message and never creates an object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            LuaDLL.luaL_error(L, StringDecryptor.Get(898396));
            return 0;
        }

        /// <summary>
        /// Converts a size from screen to UI units; the Vector2 goes in and comes out through
        /// LuaManager's vector helpers.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ScreenSizeToUI(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Vector2 vector = LuaManager.GetVector2(L, 1);
                Vector2 vector2 = UIUtility.ScreenSizeToUI(vector);
                LuaManager.Push(L, vector2);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(899530) + num);
            return 0;
        }

        /// <summary>
        /// Converts a position, not a size, from screen to UI space, with the same one-argument
        /// Vector2 round trip.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ScreenToUI(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Vector2 v = LuaManager.GetVector2(L, 1);
                Vector2 vector2 = UIUtility.ScreenToUI(v);
                LuaManager.Push(L, vector2);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(899656) + num);
            return 0;
        }

        /// <summary>
        /// Both arguments must wrap Transforms. The child comes first and the parent second, and
        /// swapping them reparents the wrong object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetParent(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                Transform child = (Transform) LuaManager.GetNetObject(L, 1);
                Transform parent = (Transform) LuaManager.GetNetObject(L, 2);
                UIUtility.SetParent(child, parent);
                return 0;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(899774) + num);
            return 0;
        }

        /// <summary>
        /// The time value is truncated to int before formatting, so 90.6 is formatted as 90.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Time2String(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                int time = (int) LuaManager.GetNumber(L, 1);
                string str = UIUtility.Time2String(time);
                LuaDLL.lua_pushstring(L, str);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(899890) + num);
            return 0;
        }

        /// <summary>
        /// Converts a size back from UI units to screen units, the reverse direction of
        /// ScreenSizeToUI.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UISizeToScreen(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Vector2 uI = LuaManager.GetVector2(L, 1);
                Vector2 vector2 = UIUtility.UISizeToScreen(uI);
                LuaManager.Push(L, vector2);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(900010) + num);
            return 0;
        }

        /// <summary>
        /// Mirrors CMToUI's overload dispatch in the other direction. The typed two-argument check
        /// likewise has to come before the plain two-number branch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UIToCM(IntPtr L)
        {
            float num3;
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Vector2 v = LuaManager.GetVector2(L, 1);
                num3 = UIUtility.UIToCM(v);
                LuaDLL.lua_pushnumber(L, (double) num3);
                return 1;
            }
            if ((num == 2) && LuaManager.CheckTypes(L, 1, typeof(LuaTable), typeof(float)))
            {
                Vector2 vector2 = LuaManager.GetVector2(L, 1);
                float num5 = (float) LuaManager.GetNumber(L, 2);
                num3 = UIUtility.UIToCM(vector2, num5);
                LuaDLL.lua_pushnumber(L, (double) num3);
                return 1;
            }
            if (num == 2)
            {
                float num6 = (float) LuaManager.GetNumber(L, 1);
                float uiY = (float) LuaManager.GetNumber(L, 2);
                num3 = UIUtility.UIToCM(num6, uiY);
                LuaDLL.lua_pushnumber(L, (double) num3);
                return 1;
            }
            if (num == 3)
            {
                float uiX = (float) LuaManager.GetNumber(L, 1);
                float num8 = (float) LuaManager.GetNumber(L, 2);
                float num9 = (float) LuaManager.GetNumber(L, 3);
                num3 = UIUtility.UIToCM(uiX, num8, num9);
                LuaDLL.lua_pushnumber(L, (double) num3);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(900136) + num);
            return 0;
        }

        /// <summary>
        /// Converts a UI position to screen space and pushes one Vector2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UIToScreen(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Vector2 uI = LuaManager.GetVector2(L, 1);
                Vector2 vector2 = UIUtility.UIToScreen(uI);
                LuaManager.Push(L, vector2);
                return 1;
            }
            LuaDLL.luaL_error(L, StringDecryptor.Get(900246) + num);
            return 0;
        }

        /// <summary>
        /// Property getters ignore the stack contents and push exactly one value, so reading the
        /// property from Lua never raises a count error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_AspectRatio(IntPtr L)
        {
            LuaManager.Push(L, UIUtility.AspectRatio);
            return 1;
        }

        /// <summary>
        /// The value is read at call time, so it reflects any earlier set_OriginalHeight call from
        /// Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_OriginalHeight(IntPtr L)
        {
            LuaManager.Push(L, UIUtility.OriginalHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_OriginalWidth(IntPtr L)
        {
            LuaManager.Push(L, UIUtility.OriginalWidth);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_PPI(IntPtr L)
        {
            LuaManager.Push(L, UIUtility.PPI);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ScreenPhysicalSize(IntPtr L)
        {
            LuaManager.Push(L, UIUtility.ScreenPhysicalSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_UIHeight(IntPtr L)
        {
            LuaManager.Push(L, UIUtility.UIHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_UIPanel(IntPtr L)
        {
            // Pushes the UIPanel member's current value through the generic LuaManager.Push path.
            LuaManager.Push(L, UIUtility.UIPanel);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_UIRenderDepth(IntPtr L)
        {
            LuaManager.Push(L, UIUtility.UIRenderDepth);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_UIWidth(IntPtr L)
        {
            LuaManager.Push(L, UIUtility.UIWidth);
            return 1;
        }

        /// <summary>
        /// The new value is always taken from stack slot 3, so the binding must place the assigned
        /// value third. The argument count is not checked, and the double-to-float cast drops
        /// precision beyond float range.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_OriginalHeight(IntPtr L)
        {
            UIUtility.OriginalHeight = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Uses the same slot-3 convention and unchecked count as set_OriginalHeight. Changing the
        /// width here also changes what get_OriginalWidth returns afterwards.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_OriginalWidth(IntPtr L)
        {
            UIUtility.OriginalWidth = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
