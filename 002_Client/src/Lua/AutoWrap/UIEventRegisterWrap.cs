/*
 * Exposes the UIEventRegister class to Lua scripts. Register builds a table of Lua-callable
 * entries and hands it to LuaManager.RegisterLib, naming Unique.Disposable as the base type. Each
 * handler reads the argument count with lua_gettop and picks an overload from that count and, for
 * three arguments, from a type check. It then reads the arguments with LuaManager getters, wraps
 * any Lua callback in a UIEventListener delegate, and calls the matching UIEventRegister method.
 * The RegisterInfoBase record it returns is pushed back so the script can later pass it to Remove.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Unique.UIEngine;
    using UnityEngine;

    /// <summary>
    /// Static bridge class with no state of its own; every handler works only on the Lua stack
    /// passed in as L.
    /// </summary>
    public class UIEventRegisterWrap
    {
        /// <summary>
        /// Must run against a Lua state before scripts use the Unique.UIEngine.UIEventRegister
        /// table, because it installs that table and its methods.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry pairs a name, fetched from
            // JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T, with the static handler below that
            // Lua invokes under that name.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(UIEventRegisterWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662e), new LuaCSFunction(UIEventRegisterWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbe38c), new LuaCSFunction(UIEventRegisterWrap.onClick)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbffcc), new LuaCSFunction(UIEventRegisterWrap.onDrag)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc0024), new LuaCSFunction(UIEventRegisterWrap.onDragEnd)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbffdc), new LuaCSFunction(UIEventRegisterWrap.onDragStart)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbff92), new LuaCSFunction(UIEventRegisterWrap.onPress)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbffb8), new LuaCSFunction(UIEventRegisterWrap.onScroll)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x74f8a), new LuaCSFunction(UIEventRegisterWrap.Remove)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4bfe), new LuaCSFunction(UIEventRegisterWrap.setOnClick)) };
            // The wrapper exposes no fields or properties, so the field table is empty.
            LuaField[] fields = new LuaField[0];
            LuaManager.RegisterLib(L, "Unique.UIEngine.UIEventRegister", typeof(UIEventRegister), methods, fields, typeof(Unique.Disposable));
        }

        /// <summary>
        /// Constructor for Lua. It accepts only a call with no arguments and pushes one new
        /// UIEventRegister, so it returns a result count of 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Any argument at all is rejected rather than ignored.
            if (num == 0)
            {
                UIEventRegister netObject = new UIEventRegister();
                LuaManager.Push(L, netObject);
                return 1;
            }
            // The error message ends with the received argument count; the return after it is
            // reached only if luaL_error returns.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4c16) + num);
            return 0;
        }

        /// <summary>
        /// Pushes the System.Type of UIEventRegister so scripts can get the CLR type object; it
        /// ignores any arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(UIEventRegister));
            return 1;
        }

        /// <summary>
        /// Registers a click callback and returns its record. With colon syntax, reg:onClick(btn,
        /// fn) puts the register at index 1, so num is 3; reg:onClick(root, "path", fn) gives 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int onClick(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // CheckTypes tests stack slots from index 1 in order: register, GameObject, function.
            // Only an exact three-argument match with a GameObject target takes this branch.
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(UIEventRegister), typeof(GameObject), typeof(LuaFunction)))
            {
                GameObject target = (GameObject) LuaManager.GetNetObject(L, 2);
                LuaFunction func = LuaManager.GetFunction(L, 3);
                // A nil Lua function becomes a null delegate. Otherwise the lambda captures the
                // LuaFunction and forwards the clicked GameObject through CallAction.
                UIEventRegister.RegisterInfoBase pushObject = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onClick(target, (func == null) ? null : new global::UIEventListener.VoidDelegate(go => func.CallAction(go)));
                LuaManager.Push(L, pushObject);
                return 1;
            }
            // Any other three-argument call is treated as the Component overload; the cast
            // requires the second argument to be a Component.
            if (num == 3)
            {
                Component component = (Component) LuaManager.GetNetObject(L, 2);
                LuaFunction function2 = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase info2 = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onClick(component, (function2 == null) ? null : new global::UIEventListener.VoidDelegate(go => function2.CallAction(go)));
                LuaManager.Push(L, info2);
                return 1;
            }
            // The four-argument form passes a Transform plus a string to UIEventRegister.onClick,
            // which decides how the string selects the target.
            if (num == 4)
            {
                Transform transform = (Transform) LuaManager.GetNetObject(L, 2);
                string str = LuaManager.GetString(L, 3);
                LuaFunction function3 = LuaManager.GetFunction(L, 4);
                UIEventRegister.RegisterInfoBase info3 = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onClick(transform, str, (function3 == null) ? null : new global::UIEventListener.VoidDelegate(go => function3.CallAction(go)));
                LuaManager.Push(L, info3);
                return 1;
            }
            // No overload matched, for example two or five arguments; the count is appended to the
            // error text.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4c8a) + num);
            return 0;
        }

        /// <summary>
        /// Same dispatch as onClick with only the GameObject and Component forms. The callback is a
        /// VectorDelegate, so Lua receives the GameObject and the drag delta.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int onDrag(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(UIEventRegister), typeof(GameObject), typeof(LuaFunction)))
            {
                GameObject target = (GameObject) LuaManager.GetNetObject(L, 2);
                LuaFunction func = LuaManager.GetFunction(L, 3);
                // Both delegate arguments are forwarded in order to the Lua function.
                UIEventRegister.RegisterInfoBase pushObject = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onDrag(target, (func == null) ? null : new global::UIEventListener.VectorDelegate((go, delta) => func.CallAction(go, delta)));
                LuaManager.Push(L, pushObject);
                return 1;
            }
            if (num == 3)
            {
                Component component = (Component) LuaManager.GetNetObject(L, 2);
                LuaFunction function2 = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase info2 = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onDrag(component, (function2 == null) ? null : new global::UIEventListener.VectorDelegate((go, delta) => function2.CallAction(go, delta)));
                LuaManager.Push(L, info2);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4d06) + num);
            return 0;
        }

        /// <summary>
        /// Same dispatch as onClick without the Transform/string form; the callback receives only
        /// the GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int onDragEnd(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(UIEventRegister), typeof(GameObject), typeof(LuaFunction)))
            {
                GameObject target = (GameObject) LuaManager.GetNetObject(L, 2);
                LuaFunction func = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase pushObject = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onDragEnd(target, (func == null) ? null : new global::UIEventListener.VoidDelegate(go => func.CallAction(go)));
                LuaManager.Push(L, pushObject);
                return 1;
            }
            if (num == 3)
            {
                Component component = (Component) LuaManager.GetNetObject(L, 2);
                LuaFunction function2 = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase info2 = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onDragEnd(component, (function2 == null) ? null : new global::UIEventListener.VoidDelegate(go => function2.CallAction(go)));
                LuaManager.Push(L, info2);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4d80) + num);
            return 0;
        }

        /// <summary>
        /// Same shape as onDragEnd but registers through UIEventRegister.onDragStart.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int onDragStart(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(UIEventRegister), typeof(GameObject), typeof(LuaFunction)))
            {
                GameObject target = (GameObject) LuaManager.GetNetObject(L, 2);
                LuaFunction func = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase pushObject = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onDragStart(target, (func == null) ? null : new global::UIEventListener.VoidDelegate(go => func.CallAction(go)));
                LuaManager.Push(L, pushObject);
                return 1;
            }
            if (num == 3)
            {
                Component component = (Component) LuaManager.GetNetObject(L, 2);
                LuaFunction function2 = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase info2 = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onDragStart(component, (function2 == null) ? null : new global::UIEventListener.VoidDelegate(go => function2.CallAction(go)));
                LuaManager.Push(L, info2);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4e00) + num);
            return 0;
        }

        /// <summary>
        /// Same dispatch as onDrag, but the callback is a BoolDelegate, so Lua receives the
        /// GameObject and the pressed state.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int onPress(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(UIEventRegister), typeof(GameObject), typeof(LuaFunction)))
            {
                GameObject target = (GameObject) LuaManager.GetNetObject(L, 2);
                LuaFunction func = LuaManager.GetFunction(L, 3);
                // The boolean state is passed straight through; the Lua side tells press from
                // release by this second argument.
                UIEventRegister.RegisterInfoBase pushObject = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onPress(target, (func == null) ? null : new global::UIEventListener.BoolDelegate((go, state) => func.CallAction(go, state)));
                LuaManager.Push(L, pushObject);
                return 1;
            }
            if (num == 3)
            {
                Component component = (Component) LuaManager.GetNetObject(L, 2);
                LuaFunction function2 = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase info2 = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onPress(component, (function2 == null) ? null : new global::UIEventListener.BoolDelegate((go, state) => function2.CallAction(go, state)));
                LuaManager.Push(L, info2);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4e84) + num);
            return 0;
        }

        /// <summary>
        /// Same dispatch as onDrag, but the FloatDelegate gives Lua the GameObject and a single
        /// float delta.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int onScroll(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(UIEventRegister), typeof(GameObject), typeof(LuaFunction)))
            {
                GameObject target = (GameObject) LuaManager.GetNetObject(L, 2);
                LuaFunction func = LuaManager.GetFunction(L, 3);
                // The float delta is forwarded as the Lua function's second argument.
                UIEventRegister.RegisterInfoBase pushObject = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onScroll(target, (func == null) ? null : new global::UIEventListener.FloatDelegate((go, delta) => func.CallAction(go, delta)));
                LuaManager.Push(L, pushObject);
                return 1;
            }
            if (num == 3)
            {
                Component component = (Component) LuaManager.GetNetObject(L, 2);
                LuaFunction function2 = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase info2 = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).onScroll(component, (function2 == null) ? null : new global::UIEventListener.FloatDelegate((go, delta) => function2.CallAction(go, delta)));
                LuaManager.Push(L, info2);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4f00) + num);
            return 0;
        }

        /// <summary>
        /// Takes exactly the register and a record returned by one of the registration handlers,
        /// and passes the record to UIEventRegister.Remove. It pushes nothing and returns a result
        /// count of 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Remove(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // There is no type check here; both arguments are cast directly, so they must be a
            // UIEventRegister and a RegisterInfoBase.
            if (num == 2)
            {
                UIEventRegister.RegisterInfoBase rec = (UIEventRegister.RegisterInfoBase) LuaManager.GetNetObject(L, 2);
                ((UIEventRegister) LuaManager.GetNetObject(L, 1)).Remove(rec);
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4f7e) + num);
            return 0;
        }

        /// <summary>
        /// Same dispatch as onClick without the Transform/string form. It calls
        /// UIEventRegister.setOnClick, whose handling of existing click callbacks is defined there.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int setOnClick(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(UIEventRegister), typeof(GameObject), typeof(LuaFunction)))
            {
                GameObject target = (GameObject) LuaManager.GetNetObject(L, 2);
                LuaFunction func = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase pushObject = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).setOnClick(target, (func == null) ? null : new global::UIEventListener.VoidDelegate(go => func.CallAction(go)));
                LuaManager.Push(L, pushObject);
                return 1;
            }
            // As in the other handlers, this is the fallback for three arguments whose second
            // argument is not a GameObject.
            if (num == 3)
            {
                Component component = (Component) LuaManager.GetNetObject(L, 2);
                LuaFunction function2 = LuaManager.GetFunction(L, 3);
                UIEventRegister.RegisterInfoBase info2 = ((UIEventRegister) LuaManager.GetNetObject(L, 1)).setOnClick(component, (function2 == null) ? null : new global::UIEventListener.VoidDelegate(go => function2.CallAction(go)));
                LuaManager.Push(L, info2);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xc4ff8) + num);
            return 0;
        }
    }
}
