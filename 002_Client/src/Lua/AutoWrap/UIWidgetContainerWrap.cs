/*
 * Exposes UIWidgetContainer to Lua scripts as a library named "UIWidgetContainer". Register pairs
 * Lua-visible names with the static callbacks below and hands them to LuaManager.RegisterLib. Each
 * callback reads its argument count with lua_gettop and uses that count to pick an overload. It
 * takes the receiver from stack slot 1 and any further values from later slots, forwards the call
 * to ExtendedUIWidgetContainer, and pushes the result, if there is one, back onto the Lua stack.
 * Any unsupported argument count is reported through luaL_error.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Unique;
    using Unique.UIEngine;
    using UnityEngine;
    using Lua;

    public class UIWidgetContainerWrap
    {
        public UIWidgetContainerWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // Each string is the name a Lua script calls, and each is bound to one private static
            // callback in this class, so renaming a string changes the script-facing API.
            LuaMethod[] regs = new LuaMethod[] { 
                new LuaMethod("New", new LuaCSFunction(UIWidgetContainerWrap.New)), 
                new LuaMethod("GetClassType", new LuaCSFunction(UIWidgetContainerWrap.GetClassType)), 
                new LuaMethod("GetLocalPositionEx", new LuaCSFunction(UIWidgetContainerWrap.GetLocalPositionEx)), 
                new LuaMethod("GetLocalRotationEx", new LuaCSFunction(UIWidgetContainerWrap.GetLocalRotationEx)), 
                new LuaMethod("GetLocalScaleEx", new LuaCSFunction(UIWidgetContainerWrap.GetLocalScaleEx)), 
                new LuaMethod("SetLocalPositionEx", new LuaCSFunction(UIWidgetContainerWrap.SetLocalPositionEx)), 
                new LuaMethod("SetLocalRotationEx", new LuaCSFunction(UIWidgetContainerWrap.SetLocalRotationEx)), 
                new LuaMethod("SetLocalScaleEx", new LuaCSFunction(UIWidgetContainerWrap.SetLocalScaleEx))
             };
            // Zero-length array, so no fields or properties of UIWidgetContainer are visible to
            // Lua, only the methods listed above.
            LuaField[] fields = new LuaField[0];
            LuaManager.RegisterLib(L, "UIWidgetContainer", typeof(UIWidgetContainer), regs, fields, typeof(MonoBehaviour));
        }

        /// <summary>
        /// The attribute lets native Lua code call back into this static method under ahead-of-time
        /// compilation; every callback below carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the Type object itself, not an instance, and returns 1 because by the Lua C
            // function convention the return value is the number of results left on the stack.
            LuaManager.Push(L, typeof (UIWidgetContainer));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetLocalPositionEx(IntPtr L)
        {
            // A colon call such as w:GetLocalPositionEx() passes the receiver as the only
            // argument, so the expected count is 1.
            int nNum = LuaDLL.lua_gettop(L);
            if (nNum == 1)
            {
                // A direct cast, so an object of another type in slot 1 throws
                // InvalidCastException instead of raising a Lua error.
                UIWidgetContainer self = (UIWidgetContainer) LuaManager.GetNetObject(L, 1);
                Vector3 obj = ExtendedUIWidgetContainer.GetLocalPositionEx(self);
                LuaManager.Push(L, obj);
                return 1;
            }
            // The argument count is appended directly to the message with no separator.
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetContainer.GetLocalPositionEx" + nNum);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetLocalRotationEx(IntPtr L)
        {
            int nNum = LuaDLL.lua_gettop(L);
            if (nNum == 1)
            {
                UIWidgetContainer self = (UIWidgetContainer) LuaManager.GetNetObject(L, 1);
                Quaternion obj = ExtendedUIWidgetContainer.GetLocalRotationEx(self);
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetContainer.GetLocalRotationEx" + nNum);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetLocalScaleEx(IntPtr L)
        {
            int nNum = LuaDLL.lua_gettop(L);
            if (nNum == 1)
            {
                UIWidgetContainer self = (UIWidgetContainer) LuaManager.GetNetObject(L, 1);
                Vector3 obj = ExtendedUIWidgetContainer.GetLocalScaleEx(self);
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetContainer.GetLocalScaleEx" + nNum);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int nNum = LuaDLL.lua_gettop(L);
            // New accepts no arguments at all; any argument makes nNum nonzero and takes the error
            // path.
            if (nNum == 0)
            {
                UIWidgetContainer obj = new UIWidgetContainer();
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetContainer.New" + nNum);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetLocalPositionEx(IntPtr L)
        {
            int nNum = LuaDLL.lua_gettop(L);
            // Two overloads are chosen by count: 2 means receiver plus one Vector3, and 3 means
            // receiver plus separate x and y numbers.
            if (nNum == 2)
            {
                UIWidgetContainer self = (UIWidgetContainer) LuaManager.GetNetObject(L, 1);
                Vector3 obj = LuaManager.GetVector3(L, 2);
                ExtendedUIWidgetContainer.SetLocalPositionEx(self, obj);
                // Setters push nothing, so they return 0 results.
                return 0;
            }
            if (nNum == 3)
            {
                UIWidgetContainer self = (UIWidgetContainer) LuaManager.GetNetObject(L, 1);
                // Lua numbers arrive as double and are narrowed to float; for example,
                // w:SetLocalPositionEx(10, 20) gives nNum 3 and passes x=10f and y=20f.
                float x = (float) LuaManager.GetNumber(L, 2);
                float y = (float) LuaManager.GetNumber(L, 3);
                ExtendedUIWidgetContainer.SetLocalPositionEx(self, x, y);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetContainer.SetLocalPositionEx" + nNum);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetLocalRotationEx(IntPtr L)
        {
            // Rotation has only the Quaternion form, so a call with three arguments falls through
            // to the error.
            int nNum = LuaDLL.lua_gettop(L);
            if (nNum == 2)
            {
                UIWidgetContainer self = (UIWidgetContainer) LuaManager.GetNetObject(L, 1);
                Quaternion obj = LuaManager.GetQuaternion(L, 2);
                ExtendedUIWidgetContainer.SetLocalRotationEx(self, obj);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetContainer.SetLocalRotationEx" + nNum);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetLocalScaleEx(IntPtr L)
        {
            // Scale likewise accepts only a single Vector3 after the receiver.
            int nNum = LuaDLL.lua_gettop(L);
            if (nNum == 2)
            {
                UIWidgetContainer self = (UIWidgetContainer) LuaManager.GetNetObject(L, 1);
                Vector3 scale = LuaManager.GetVector3(L, 2);
                ExtendedUIWidgetContainer.SetLocalScaleEx(self, scale);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIWidgetContainer.SetLocalScaleEx" + nNum);
            return 0;
        }
    }
}
