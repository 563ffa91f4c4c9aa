/*
 * Exposes UnityEngine.Screen to Lua as "UnityEngine.Screen", with SetResolution as a method and
 * twelve properties as fields. Every member except New and GetClassType forwards to Unity's static
 * Screen API, so no receiver is read from the stack. Method arguments therefore start at slot 1,
 * getters push the static value, and setters take the new value from slot 3. Five fields have no
 * setter and are read-only from Lua. Integer and enum values cross as Lua numbers and are
 * truncated to int on the way in.
 */
using Lua;
using LuaInterface;
using System;
using UnityEngine;

namespace Lua.AutoWrap
{
    public class ScreenWrap
    {
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("SetResolution", SetResolution),
            };

            LuaField[] fields = new LuaField[]
            {
                new LuaField("resolutions", get_resolutions, null),
                new LuaField("currentResolution", get_currentResolution, null),
                new LuaField("width", get_width, null),
                new LuaField("height", get_height, null),
                new LuaField("dpi", get_dpi, null),
                new LuaField("fullScreen", get_fullScreen, set_fullScreen),
                new LuaField("autorotateToPortrait", get_autorotateToPortrait, set_autorotateToPortrait),
                new LuaField("autorotateToPortraitUpsideDown", get_autorotateToPortraitUpsideDown, set_autorotateToPortraitUpsideDown),
                new LuaField("autorotateToLandscapeLeft", get_autorotateToLandscapeLeft, set_autorotateToLandscapeLeft),
                new LuaField("autorotateToLandscapeRight", get_autorotateToLandscapeRight, set_autorotateToLandscapeRight),
                new LuaField("orientation", get_orientation, set_orientation),
                new LuaField("sleepTimeout", get_sleepTimeout, set_sleepTimeout),
            };

            LuaManager.RegisterLib(L, "UnityEngine.Screen", typeof(UnityEngine.Screen), regs, fields, typeof(System.Object));
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Only a call with no arguments is accepted; any other count falls through to the
            // error.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                UnityEngine.Screen obj = new UnityEngine.Screen();
                LuaManager.Push(L, obj);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to ctor method: UnityEngine.Screen.New" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(UnityEngine.Screen));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SetResolution(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The argument count chooses the overload. Three values call SetResolution(width,
            // height, fullscreen), and four add a trailing integer for Unity's four-argument
            // overload. Any other count falls through to the error.
            if (count == 3)
            {
                // Lua numbers are truncated toward zero by the int cast, so 1280.9 becomes 1280
                // and -0.5 becomes 0.
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                bool arg2 = LuaManager.GetBoolean(L, 3);
                UnityEngine.Screen.SetResolution(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 4)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                bool arg2 = LuaManager.GetBoolean(L, 3);
                // The fourth value is truncated the same way before it is passed.
                int arg3 = (int)LuaManager.GetNumber(L, 4);
                UnityEngine.Screen.SetResolution(arg0, arg1, arg2, arg3);
                return 0;
            }

            // For example, SetResolution(1280, 720) gives a count of 2 and the message
            // "...SetResolution2".
            LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Screen.SetResolution" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_resolutions(IntPtr L)
        {
            // The generic Push overload receives the whole Resolution array and pushes it as one
            // value.
            LuaManager.Push<UnityEngine.Resolution>(L, UnityEngine.Screen.resolutions);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_currentResolution(IntPtr L)
        {
            // The struct is cast to object so that the object overload of Push is chosen, and Lua
            // receives the boxed value.
            LuaManager.Push(L, (object)UnityEngine.Screen.currentResolution);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_width(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.width);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_height(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.height);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_dpi(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.dpi);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_fullScreen(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.fullScreen);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_fullScreen(IntPtr L)
        {
            // As with every setter here, the new value is read from slot 3, following the object,
            // key, value order of a Lua __newindex call.
            UnityEngine.Screen.fullScreen = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_autorotateToPortrait(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.autorotateToPortrait);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_autorotateToPortrait(IntPtr L)
        {
            UnityEngine.Screen.autorotateToPortrait = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_autorotateToPortraitUpsideDown(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.autorotateToPortraitUpsideDown);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_autorotateToPortraitUpsideDown(IntPtr L)
        {
            UnityEngine.Screen.autorotateToPortraitUpsideDown = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_autorotateToLandscapeLeft(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.autorotateToLandscapeLeft);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_autorotateToLandscapeLeft(IntPtr L)
        {
            UnityEngine.Screen.autorotateToLandscapeLeft = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_autorotateToLandscapeRight(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.autorotateToLandscapeRight);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_autorotateToLandscapeRight(IntPtr L)
        {
            UnityEngine.Screen.autorotateToLandscapeRight = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_orientation(IntPtr L)
        {
            // The orientation crosses as its integer enum value, so Lua scripts compare it against
            // numbers, not names.
            LuaManager.Push(L, (int)UnityEngine.Screen.orientation);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_orientation(IntPtr L)
        {
            // The number is truncated to int and then cast to ScreenOrientation. C# accepts any
            // int in that cast, so a number outside the enum's defined values is still assigned.
            UnityEngine.Screen.orientation = (UnityEngine.ScreenOrientation)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_sleepTimeout(IntPtr L)
        {
            LuaManager.Push(L, UnityEngine.Screen.sleepTimeout);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_sleepTimeout(IntPtr L)
        {
            // The value is truncated like the others, so 30.7 becomes 30.
            UnityEngine.Screen.sleepTimeout = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
