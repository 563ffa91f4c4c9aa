/*
 * Exposes the UIProgressBar component to Lua scripts through the LuaInterface C API. Register
 * builds a table of method callbacks and a table of field getter/setter pairs, and passes both to
 * LuaManager.RegisterLib under the name "UIProgressBar" with UIWidgetContainer as the parent type.
 * Each callback follows the Lua C-function convention: it reads its arguments from the Lua stack
 * at L, calls the component or the ExtendedUIProgressBar helpers, pushes any results and returns
 * how many it pushed. Methods first check the argument count with lua_gettop, while the instance
 * field accessors check that slot 1 resolves to a non-null bar; the static current field skips
 * both checks.
 */
namespace Lua.AutoWrap
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using Unique.UIEngine;
    using UnityEngine;

    public class UIProgressBarWrap
    {
        public UIProgressBarWrap()
        {
        }

        /// <summary>
        /// Expects exactly two stack slots: the bar in slot 1 and a Lua function in slot 2, read
        /// with GetFunction. Whatever ExtendedUIProgressBar.add_onDragFinished returns is pushed
        /// back as the single result. Any other count, for example a call with only the bar (count
        /// 1), raises a Lua error whose message ends with that count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_onDragFinished(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                object obj2 = ExtendedUIProgressBar.add_onDragFinished((UIProgressBar) LuaManager.GetNetObject(L, 1), LuaManager.GetFunction(L, 2));
                LuaManager.Push(L, obj2);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIProgressBar.add_onDragFinished, count:" + num);
            return 0;
        }

        /// <summary>
        /// Needs only the bar in slot 1 and returns 0 because nothing is handed back to Lua. An
        /// extra argument, such as passing the bar and a number (count 2), takes the error branch
        /// instead of being ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ForceUpdate(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UIProgressBar netObject = (UIProgressBar) LuaManager.GetNetObject(L, 1);
                netObject.ForceUpdate();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIProgressBar.ForceUpdate, count:" + num);
            return 0;
        }

        /// <summary>
        /// Pattern shared by the instance getters below: slot 1 is resolved with GetLuaObject and
        /// cast to UIProgressBar, a null result raises "attempt to index &lt;field&gt; on a nil
        /// value" in the same wording Lua uses for indexing nil, and the field's current value is
        /// pushed as the one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_alpha(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
            }
            LuaManager.Push(L, luaObject.alpha);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_backgroundWidget(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index backgroundWidget on a nil value");
            }
            LuaManager.Push(L, luaObject.backgroundWidget);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_cachedCamera(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cachedCamera on a nil value");
            }
            LuaManager.Push(L, luaObject.cachedCamera);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_cachedTransform(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cachedTransform on a nil value");
            }
            LuaManager.Push(L, luaObject.cachedTransform);
            return 1;
        }

        /// <summary>
        /// current is static on UIProgressBar, so slot 1 is never read and no null check is made;
        /// whatever the static field holds is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_current(IntPtr L)
        {
            LuaManager.Push(L, UIProgressBar.current);
            return 1;
        }

        /// <summary>
        /// The enum is pushed as its underlying integer, so Lua sees a plain number;
        /// set_fillDirection expects that same integer form back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_fillDirection(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index fillDirection on a nil value");
            }
            LuaManager.Push(L, (int) luaObject.fillDirection);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_foregroundWidget(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index foregroundWidget on a nil value");
            }
            LuaManager.Push(L, luaObject.foregroundWidget);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_invertAmount(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index invertAmount on a nil value");
            }
            LuaManager.Push(L, luaObject.invertAmount);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_numberOfSteps(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index numberOfSteps on a nil value");
            }
            LuaManager.Push(L, luaObject.numberOfSteps);
            return 1;
        }

        /// <summary>
        /// The List&lt;EventDelegate&gt; is pushed through the generic Push overload as an
        /// IEnumerable&lt;EventDelegate&gt;, while set_onChange casts what it receives back to
        /// List&lt;EventDelegate&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onChange(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onChange on a nil value");
            }
            LuaManager.Push<EventDelegate>(L, (IEnumerable<EventDelegate>) luaObject.onChange);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDragFinished(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onDragFinished on a nil value");
            }
            LuaManager.Push(L, luaObject.onDragFinished);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_thumb(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index thumb on a nil value");
            }
            LuaManager.Push(L, luaObject.thumb);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_value(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index value on a nil value");
            }
            LuaManager.Push(L, luaObject.value);
            return 1;
        }

        /// <summary>
        /// Pushes the System.Type object for UIProgressBar, not an instance; the stack count is not
        /// checked, so any arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(UIProgressBar));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetValueEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                // The float from GetValueEx is cast to double and pushed directly with
                // lua_pushnumber instead of going through LuaManager.Push, since Lua numbers are
                // doubles.
                LuaDLL.lua_pushnumber(L, (double) ExtendedUIProgressBar.GetValueEx((UIProgressBar) LuaManager.GetNetObject(L, 1)));
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIProgressBar.GetValueEx, count:" + num);
            return 0;
        }

        /// <summary>
        /// Constructs the component only when called with zero arguments; lua_gettop counts an
        /// explicitly passed nil, so even New(nil) gives a count of 1 and raises the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                UIProgressBar netObject = new UIProgressBar();
                LuaManager.Push(L, netObject);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to ctor method: UIProgressBar.New" + num);
            return 0;
        }

        /// <summary>
        /// The Lua-visible names here match the wrapper method names, so adding a member to the Lua
        /// side needs both a wrapper callback and an entry in one of these two arrays.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each LuaMethod pairs a name with its callback; these are the only methods Lua can
            // call on UIProgressBar through this library.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(UIProgressBarWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(UIProgressBarWrap.GetClassType)), new LuaMethod("add_onDragFinished", new LuaCSFunction(UIProgressBarWrap.add_onDragFinished)), new LuaMethod("ForceUpdate", new LuaCSFunction(UIProgressBarWrap.ForceUpdate)), new LuaMethod("GetValueEx", new LuaCSFunction(UIProgressBarWrap.GetValueEx)), new LuaMethod("remove_onDragFinished", new LuaCSFunction(UIProgressBarWrap.remove_onDragFinished)), new LuaMethod("SetValueEx", new LuaCSFunction(UIProgressBarWrap.SetValueEx)) };
            // Each LuaField pairs a getter with a setter. cachedTransform and cachedCamera are
            // given a null setter, so this table offers Lua no way to assign them; every other
            // field listed has both accessors.
            LuaField[] fields = new LuaField[] { new LuaField("current", new LuaCSFunction(UIProgressBarWrap.get_current), new LuaCSFunction(UIProgressBarWrap.set_current)), new LuaField("onDragFinished", new LuaCSFunction(UIProgressBarWrap.get_onDragFinished), new LuaCSFunction(UIProgressBarWrap.set_onDragFinished)), new LuaField("thumb", new LuaCSFunction(UIProgressBarWrap.get_thumb), new LuaCSFunction(UIProgressBarWrap.set_thumb)), new LuaField("numberOfSteps", new LuaCSFunction(UIProgressBarWrap.get_numberOfSteps), new LuaCSFunction(UIProgressBarWrap.set_numberOfSteps)), new LuaField("onChange", new LuaCSFunction(UIProgressBarWrap.get_onChange), new LuaCSFunction(UIProgressBarWrap.set_onChange)), new LuaField("cachedTransform", new LuaCSFunction(UIProgressBarWrap.get_cachedTransform), null), new LuaField("cachedCamera", new LuaCSFunction(UIProgressBarWrap.get_cachedCamera), null), new LuaField("foregroundWidget", new LuaCSFunction(UIProgressBarWrap.get_foregroundWidget), new LuaCSFunction(UIProgressBarWrap.set_foregroundWidget)), new LuaField("backgroundWidget", new LuaCSFunction(UIProgressBarWrap.get_backgroundWidget), new LuaCSFunction(UIProgressBarWrap.set_backgroundWidget)), new LuaField("fillDirection", new LuaCSFunction(UIProgressBarWrap.get_fillDirection), new LuaCSFunction(UIProgressBarWrap.set_fillDirection)), new LuaField("value", new LuaCSFunction(UIProgressBarWrap.get_value), new LuaCSFunction(UIProgressBarWrap.set_value)), new LuaField("alpha", new LuaCSFunction(UIProgressBarWrap.get_alpha), new LuaCSFunction(UIProgressBarWrap.set_alpha)), new LuaField("invertAmount", new LuaCSFunction(UIProgressBarWrap.get_invertAmount), new LuaCSFunction(UIProgressBarWrap.set_invertAmount)) };
            // The last argument names UIWidgetContainer as the parent type of the library being
            // registered.
            LuaManager.RegisterLib(L, "UIProgressBar", typeof(UIProgressBar), methods, fields, typeof(UIWidgetContainer));
        }

        /// <summary>
        /// Like add_onDragFinished it needs exactly two slots, but slot 2 is fetched with
        /// GetNetObject rather than GetFunction and handed to
        /// ExtendedUIProgressBar.remove_onDragFinished unchanged; nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_onDragFinished(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                ExtendedUIProgressBar.remove_onDragFinished((UIProgressBar) LuaManager.GetNetObject(L, 1), LuaManager.GetNetObject(L, 2));
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIProgressBar.remove_onDragFinished, count:" + num);
            return 0;
        }

        /// <summary>
        /// Pattern shared by the instance setters below: the bar comes from slot 1 and the new
        /// value from slot 3, while slot 2 is never read. Here the Lua number arrives as a double
        /// and is narrowed to float, so 0.25 stays exact but digits beyond float precision are
        /// dropped.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_alpha(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
            }
            luaObject.alpha = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_backgroundWidget(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index backgroundWidget on a nil value");
            }
            luaObject.backgroundWidget = (UIWidget) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Static like get_current: no instance is resolved or checked, and the new value is read
        /// from slot 3 as in the instance setters, so slots 1 and 2 are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_current(IntPtr L)
        {
            UIProgressBar.current = (UIProgressBar) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_fillDirection(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index fillDirection on a nil value");
            }
            // The number passes through int before the enum cast, and C# truncates toward zero, so
            // 1.9 becomes 1 and -0.5 becomes 0. No range check is made here, so an integer outside
            // the enum's defined members is not rejected.
            luaObject.fillDirection = (UIProgressBar.FillDirection) ((int) LuaManager.GetNumber(L, 3));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_foregroundWidget(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index foregroundWidget on a nil value");
            }
            luaObject.foregroundWidget = (UIWidget) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_invertAmount(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index invertAmount on a nil value");
            }
            // The boolean is read from slot 3 by LuaManager.GetBoolean; how non-boolean Lua values
            // convert is decided there.
            luaObject.invertAmount = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_numberOfSteps(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index numberOfSteps on a nil value");
            }
            // Truncation toward zero again applies: 3.9 becomes 3 and -2.7 becomes -2. Zero or
            // negative counts are not filtered here.
            luaObject.numberOfSteps = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onChange(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onChange on a nil value");
            }
            // GetNetObject's result is cast straight to List<EventDelegate>, so a non-null slot-3
            // value of any other type makes the cast throw InvalidCastException rather than raise
            // a Lua error.
            luaObject.onChange = (List<EventDelegate>) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDragFinished(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onDragFinished on a nil value");
            }
            // The delegate is assigned outright rather than combined with the current one; adding
            // and removing single handlers goes through add_onDragFinished and
            // remove_onDragFinished instead.
            luaObject.onDragFinished = (UIProgressBar.OnDragFinished) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_thumb(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index thumb on a nil value");
            }
            // Slot 3 must hold a Transform or null; any other .NET type makes the cast throw
            // InvalidCastException.
            luaObject.thumb = (Transform) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_value(IntPtr L)
        {
            UIProgressBar luaObject = (UIProgressBar) LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index value on a nil value");
            }
            // Same double-to-float narrowing as set_alpha, applied to the bar's value property
            // directly rather than through ExtendedUIProgressBar.SetValueEx.
            luaObject.value = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetValueEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                // Takes the bar in slot 1 and a number in slot 2, so a call with the bar and 0.5
                // gives a count of 2; the number is narrowed to float before
                // ExtendedUIProgressBar.SetValueEx sees it, and nothing is pushed back.
                ExtendedUIProgressBar.SetValueEx((UIProgressBar) LuaManager.GetNetObject(L, 1), (float) LuaManager.GetNumber(L, 2));
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: UIProgressBar.SetValueEx, count:" + num);
            return 0;
        }
    }
}
