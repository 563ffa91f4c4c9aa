/*
 * Exposes mouse and touch positions to Lua as a library of two C# callbacks registered under one
 * name. The static constructor builds the method table once, Register installs it into a Lua
 * state, and each callback checks its argument count on the Lua stack before pushing a result.
 */
namespace Client
{
    using Lua;
    using LuaInterface;
    using System;
    using UnityEngine;

    public static class InputToolsWrap
    {
        static InputToolsWrap()
        {
            LuaMethod[] methodArray1 = new LuaMethod[] { new LuaMethod(Strings.INPUT_GetTouchPosition, GetTouchPosition), new LuaMethod(Strings.INPUT_GetMousePosition, GetMousePosition) };
            _methods = methodArray1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int GetMousePosition(IntPtr L)
        {
            // Takes no arguments; pushes the current mouse position and returns 1, the count of
            // values handed back to Lua.
            int argCount = LuaDLL.lua_gettop(L);
            if (argCount == 0)
            {
                Lua.LuaManager.Push(L, Input.mousePosition);
                return 1;
            }
            LuaDLL.luaL_error(L, "error argument! only zero param need. count of param=" + argCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int GetTouchPosition(IntPtr L)
        {
            int argCount = LuaDLL.lua_gettop(L);
            if (argCount != 1)
            {
                LuaDLL.luaL_error(L, "error argument! only zero param need. count of param=" + argCount);
                return 0;
            }
            // Expects exactly one number, a touch index, which is truncated to an int; e.g. 1.7
            // becomes 1.
            int number = (int)Lua.LuaManager.GetNumber(L, 1);
            int touchCount = Input.touchCount;
            if ((number >= 0) && (number < touchCount))
            {
                Touch touch = Input.touches[number];
                Lua.LuaManager.Push(L, touch.position);
                return 1;
            }
            // An out-of-range index pushes nil but returns 0, so Lua receives no return values.
            LuaDLL.lua_pushnil(L);
            return 0;
        }

        public static void Register(IntPtr L)
        {
            Lua.LuaManager.RegisterLib(L, Strings.INPUT, _methods);
        }

        private static LuaMethod[] _methods;
    }
}
