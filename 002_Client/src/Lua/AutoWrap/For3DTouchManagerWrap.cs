/*
 * Exposes Client.For3DTouchManager to Lua: Register bundles nine callable entries and four
 * properties and hands them to LuaManager.RegisterLib under the type's full name. Each entry is a
 * static callback that reads its arguments from the Lua stack, calls the matching member, pushes
 * any result and returns how many values it pushed. For the instance members, slot 1 holds the
 * manager. The add_ and remove_ pairs work together: add_ wraps a Lua function in a C# delegate
 * and returns that delegate, and only that same delegate can later detach the handler.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {
    public class For3DTouchManagerWrap {
        public For3DTouchManagerWrap() {
        }

        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[]{new LuaMethod("New", New),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("add_On3DTouchEvent", add_On3DTouchEvent),
            new LuaMethod("add_OnQuickActionEvent", add_OnQuickActionEvent),
            new LuaMethod("remove_On3DTouchEvent", remove_On3DTouchEvent),
            new LuaMethod("remove_OnQuickActionEvent", remove_OnQuickActionEvent),
            new LuaMethod("ExecuteQuickAction", ExecuteQuickAction),
            new LuaMethod("IsMousePosIn", IsMousePosIn),
            new LuaMethod("RegistTouchEventCallback", RegistTouchEventCallback)};
            // Each field passes null as its setter, so Lua gets no assignment callback for any of
            // the four properties.
            LuaField[] fields = new LuaField[]{new LuaField("Instance", get_Instance, null),
            new LuaField("IsSupport3DTouch", get_IsSupport3DTouch, null),
            new LuaField("Force", get_Force, null),
            new LuaField("MaximumPossibleForce", get_MaximumPossibleForce, null)};
            // The last argument names object as the parent type, where GadgetWrap passes
            // ClientStageUnit.
            LuaManager.RegisterLib(L, "Client.For3DTouchManager", typeof(Client.For3DTouchManager), methods, fields, typeof(object));
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // No script constructor exists; the only instance this wrapper hands out is the static
            // one pushed by get_Instance.
            LuaDLL.luaL_error(L, "Client.For3DTouchManager class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // Pushes the Type object itself, not an instance, and reads nothing from the stack.
            LuaManager.Push(L, typeof(Client.For3DTouchManager));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int add_On3DTouchEvent(IntPtr L) {
            // Slot 1 is the manager and slot 2 the Lua handler. When slot 2 yields null, the
            // delegate is null too and the += subscribes nothing; otherwise the lambda forwards
            // both float arguments to the Lua function.
            Client.For3DTouchManager obj = (Client.For3DTouchManager)LuaManager.GetNetObject(L, 1);
            LuaFunction arg2 = LuaManager.GetFunction(L, 2);
            Action<float, float> fn_delegate = arg2 == null ? (null) : (Action<float, float>)((p0, p1) => {
                arg2.CallAction(p0, p1);
            })
            ;
            obj.On3DTouchEvent += fn_delegate;
            // The new delegate is returned to Lua because remove_On3DTouchEvent needs this exact
            // object. Each call builds a fresh lambda over its own arg2, so two adds of the same
            // Lua function give unequal delegates, and passing the Lua function itself to remove
            // would match neither.
            LuaManager.Push(L, fn_delegate);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int add_OnQuickActionEvent(IntPtr L) {
            Client.For3DTouchManager obj = (Client.For3DTouchManager)LuaManager.GetNetObject(L, 1);
            LuaFunction arg2 = LuaManager.GetFunction(L, 2);
            // Same scheme as add_On3DTouchEvent with a single string argument; Lua must keep the
            // returned delegate to unsubscribe later.
            Action<string> fn_delegate = arg2 == null ? (null) : (Action<string>)((p0) => {
                arg2.CallAction(p0);
            })
            ;
            obj.OnQuickActionEvent += fn_delegate;
            LuaManager.Push(L, fn_delegate);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int remove_On3DTouchEvent(IntPtr L) {
            Client.For3DTouchManager obj = (Client.For3DTouchManager)LuaManager.GetNetObject(L, 1);
            // Slot 2 must hold the delegate returned by add_On3DTouchEvent; removing a delegate
            // that was never added leaves the event unchanged.
            Action<float, float> arg2 = (Action<float, float>)LuaManager.GetNetObject(L, 2);
            obj.On3DTouchEvent -= arg2;
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int remove_OnQuickActionEvent(IntPtr L) {
            Client.For3DTouchManager obj = (Client.For3DTouchManager)LuaManager.GetNetObject(L, 1);
            Action<string> arg2 = (Action<string>)LuaManager.GetNetObject(L, 2);
            obj.OnQuickActionEvent -= arg2;
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int ExecuteQuickAction(IntPtr L) {
            // lua_gettop counts the receiver, so a method-style call obj:ExecuteQuickAction(name)
            // gives count 2. The error text appends the count with no separator, e.g.
            // ...ExecuteQuickAction3 for one extra argument.
            int count = LuaDLL.lua_gettop(L);
            if (count == 2) {
                Client.For3DTouchManager obj = (Client.For3DTouchManager)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                obj.ExecuteQuickAction(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.For3DTouchManager.ExecuteQuickAction" + count);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int IsMousePosIn(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2) {
                Client.For3DTouchManager obj = (Client.For3DTouchManager)LuaManager.GetNetObject(L, 1);
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
                bool o = obj.IsMousePosIn(arg0);
                // The bool result goes straight onto the stack with lua_pushboolean, so Lua sees a
                // native true or false.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.For3DTouchManager.IsMousePosIn" + count);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RegistTouchEventCallback(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Takes only the receiver, so count must be exactly 1.
            if (count == 1) {
                Client.For3DTouchManager obj = (Client.For3DTouchManager)LuaManager.GetNetObject(L, 1);
                obj.RegistTouchEventCallback();
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.For3DTouchManager.RegistTouchEventCallback" + count);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L) {
            // The property is static: nothing is read from the stack and any receiver slot is
            // ignored.
            LuaManager.Push(L, Client.For3DTouchManager.Instance);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_IsSupport3DTouch(IntPtr L) {
            // Property getters read the receiver with GetLuaObject rather than GetNetObject and
            // raise a Lua error naming the property when slot 1 is nil.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index IsSupport3DTouch on a nil value");
            }
            Client.For3DTouchManager obj = (Client.For3DTouchManager)o;
            LuaManager.Push(L, obj.IsSupport3DTouch);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Force(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index Force on a nil value");
            }
            Client.For3DTouchManager obj = (Client.For3DTouchManager)o;
            // Force and MaximumPossibleForce below go through the generic Push, unlike
            // IsMousePosIn, which pushes its bool directly.
            LuaManager.Push(L, obj.Force);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_MaximumPossibleForce(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index MaximumPossibleForce on a nil value");
            }
            Client.For3DTouchManager obj = (Client.For3DTouchManager)o;
            LuaManager.Push(L, obj.MaximumPossibleForce);
            return 1;
        }
    }
}
