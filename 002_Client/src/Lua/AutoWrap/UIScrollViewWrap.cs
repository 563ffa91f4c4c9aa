/*
 * Exposes UIScrollView to Lua scripts. Register builds one table of callable methods and one of
 * property accessors, then hands both to LuaManager.RegisterLib together with typeof(UIScrollView)
 * and MonoBehaviour as the base type. Each entry is a static callback with the Lua C-function
 * signature: it reads its inputs off the Lua stack, calls the matching UIScrollView member, and
 * returns how many values it pushed back. Method callbacks take the receiver from stack slot 1 and
 * pick an overload by the total stack count. Property getters resolve the receiver from slot 1,
 * and setters take the new value from slot 3. Enums cross as integers, and plain Lua functions
 * become delegates only in the two Ex methods.
 */
namespace Lua.AutoWrap {
    using global::System;
    using Lua;
    using LuaInterface;
    using UnityEngine;
    using Object = UnityEngine.Object;
    using global::Unique.UIEngine;

    /// <summary>
    /// Contains only static callbacks and an empty constructor, and keeps no state of its own.
    /// Register is the only public static member, so each private callback is reachable from Lua
    /// only through the tables that Register builds.
    /// </summary>
    public class UIScrollViewWrap {
        public UIScrollViewWrap() {
        }

        /// <summary>
        /// Must run against a live Lua state before scripts use the type. Each LuaMethod and
        /// LuaField pairs a string from EncryptedStrings.Get with a callback. The C# callback names
        /// therefore never reach Lua directly, and adding a wrapper means writing the callback and
        /// also listing it here.
        /// </summary>
        public static void Register(IntPtr L) {
            // Method entries each carry their own delegate. A callback left out of this array
            // stays private and unreachable, even if it compiles.
            LuaMethod[] methods = new LuaMethod[]{new LuaMethod(EncryptedStrings.Get(157220), New), new LuaMethod(EncryptedStrings.Get(157230), GetClassType), new LuaMethod(EncryptedStrings.Get(866710), DisableSpring), new LuaMethod(EncryptedStrings.Get(866740), Drag), new LuaMethod(EncryptedStrings.Get(866752), InvalidateBounds), new LuaMethod(EncryptedStrings.Get(866788), MoveAbsolute), new LuaMethod(EncryptedStrings.Get(866816), MoveRelative), new LuaMethod(EncryptedStrings.Get(866844), OnScrollBar), new LuaMethod(EncryptedStrings.Get(866870), Press), new LuaMethod(EncryptedStrings.Get(866884), ResetPosition), new LuaMethod(EncryptedStrings.Get(866914), RestrictWithinBounds), new LuaMethod(EncryptedStrings.Get(866958), Scroll), new LuaMethod(EncryptedStrings.Get(866974), SetDragAmount), new LuaMethod(EncryptedStrings.Get(867004), SetOnDragStartedEx), new LuaMethod(EncryptedStrings.Get(867044), SetOnStopMovingEx), new LuaMethod(EncryptedStrings.Get(867082), UpdatePosition), new LuaMethod(EncryptedStrings.Get(867114), UpdateScrollbars)};
            // A null second argument means the field gets no setter callback. Here that applies to
            // panel, isDragging, bounds and the four canMove/shouldMove entries. currentMomentum
            // and every field before panel get both a getter and a setter.
            LuaField[] fields = new LuaField[]{new LuaField(EncryptedStrings.Get(785120), get_list, set_list), new LuaField(EncryptedStrings.Get(867150), get_movement, set_movement), new LuaField(EncryptedStrings.Get(867170), get_dragEffect, set_dragEffect), new LuaField(EncryptedStrings.Get(867194), get_restrictWithinPanel, set_restrictWithinPanel), new LuaField(EncryptedStrings.Get(867236), get_disableDragIfFits, set_disableDragIfFits), new LuaField(EncryptedStrings.Get(867274), get_smoothDragStart, set_smoothDragStart), new LuaField(EncryptedStrings.Get(867308), get_iOSDragEmulation, set_iOSDragEmulation), new LuaField(EncryptedStrings.Get(867344), get_scrollWheelFactor, set_scrollWheelFactor), new LuaField(EncryptedStrings.Get(867382), get_momentumAmount, set_momentumAmount), new LuaField(EncryptedStrings.Get(867414), get_buttonPrior, set_buttonPrior), new LuaField(EncryptedStrings.Get(867440), get_buttonNext, set_buttonNext), new LuaField(EncryptedStrings.Get(867464), get_pageNum, set_pageNum), new LuaField(EncryptedStrings.Get(867482), get_horizontalScrollBar, set_horizontalScrollBar), new LuaField(EncryptedStrings.Get(867524), get_verticalScrollBar, set_verticalScrollBar), new LuaField(EncryptedStrings.Get(867562), get_showScrollBars, set_showScrollBars), new LuaField(EncryptedStrings.Get(867594), get_customMovement, set_customMovement), new LuaField(EncryptedStrings.Get(867626), get_contentPivot, set_contentPivot), new LuaField(EncryptedStrings.Get(867654), get_onDragStarted, set_onDragStarted), new LuaField(EncryptedStrings.Get(860492), get_onDragFinished, set_onDragFinished), new LuaField(EncryptedStrings.Get(867684), get_onMomentumMove, set_onMomentumMove), new LuaField(EncryptedStrings.Get(867716), get_onStoppedMoving, set_onStoppedMoving), new LuaField(EncryptedStrings.Get(867750), get_isLimitMaxDrag, set_isLimitMaxDrag), new LuaField(EncryptedStrings.Get(867782), get_maxDragOffset, set_maxDragOffset), new LuaField(EncryptedStrings.Get(867812), get_dampFactor, set_dampFactor), new LuaField(EncryptedStrings.Get(867836), get_minDampFactor, set_minDampFactor), new LuaField(EncryptedStrings.Get(867866), get_centerOnChild, set_centerOnChild), new LuaField(EncryptedStrings.Get(867896), get_TargetPosSpringPanelProperty, set_TargetPosSpringPanelProperty), new LuaField(EncryptedStrings.Get(867956), get_panel, null), new LuaField(EncryptedStrings.Get(786592), get_isDragging, null), new LuaField(EncryptedStrings.Get(320412), get_bounds, null), new LuaField(EncryptedStrings.Get(867970), get_canMoveHorizontally, null), new LuaField(EncryptedStrings.Get(868012), get_canMoveVertically, null), new LuaField(EncryptedStrings.Get(868050), get_shouldMoveHorizontally, null), new LuaField(EncryptedStrings.Get(868098), get_shouldMoveVertically, null), new LuaField(EncryptedStrings.Get(868142), get_currentMomentum, set_currentMomentum)};
            // Members that are not listed in the two tables, including anything inherited from
            // MonoBehaviour, are not wrapped by this class.
            LuaManager.RegisterLib(L, EncryptedStrings.Get(868176), typeof(UIScrollView), methods, fields, typeof(MonoBehaviour));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // lua_gettop returns the number of values on the stack, which is the number of
            // arguments passed. Only a bare call with zero arguments builds an object.
            int count = LuaDLL.lua_gettop(L);
            // The new UIScrollView is pushed as the single result, so the callback returns 1 to
            // tell Lua that one value is on the stack.
            if (count == 0) {
                UIScrollView o = new UIScrollView();
                LuaManager.Push(L, o);
                return 1;
            }
            else {
                // Any other count raises a Lua error. The message is a looked-up string with the
                // count appended; for example, passing two arguments appends "2".
                LuaDLL.luaL_error(L, EncryptedStrings.Get(868204) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // Ignores every stack slot, so it returns the System.Type object whatever arguments
            // the script passes.
            LuaManager.Push(L, typeof(UIScrollView));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DisableSpring(IntPtr L) {
            // The count includes the receiver. A colon call, sv:DisableSpring(), arrives with
            // count 1, while sv.DisableSpring() without the object arrives with count 0 and raises
            // the error.
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                // The result of GetNetObject is cast explicitly. A .NET object in slot 1 that is
                // not a UIScrollView throws InvalidCastException here instead of taking the
                // luaL_error path.
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                obj.DisableSpring();
                // Returning 0 means the Lua call yields no values, even though the call succeeded.
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(868314) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Drag(IntPtr L) {
            // Accepts the receiver alone. A stray extra argument makes the count 2, which lands in
            // the error branch instead of being ignored.
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                obj.Drag();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(868444) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int InvalidateBounds(IntPtr L) {
            // Same one-slot shape as DisableSpring; nothing is forwarded except the receiver
            // itself.
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                obj.InvalidateBounds();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(868556) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int MoveAbsolute(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Receiver plus one vector, so sv:MoveAbsolute(v) gives count 2. Passing three
            // separate numbers instead of one vector gives count 4 and fails.
            if (count == 2) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                // LuaManager.GetVector3 converts slot 2, and the wrapper passes the result through
                // without changing it.
                Vector3 arg0 = LuaManager.GetVector3(L, 2);
                obj.MoveAbsolute(arg0);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(868692) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int MoveRelative(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Same stack shape as MoveAbsolute. The two wrappers differ only in which UIScrollView
            // method receives the vector from slot 2.
            if (count == 2) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                Vector3 arg0 = LuaManager.GetVector3(L, 2);
                obj.MoveRelative(arg0);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(868820) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnScrollBar(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Takes no parameters beyond the receiver, so a script calls it with the colon form
            // and no arguments.
            if (count == 1) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                obj.OnScrollBar();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(868948) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Press(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Exactly one boolean after the receiver. The boolean is read from slot 2 and
            // forwarded as the only argument to Press.
            if (count == 2) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                bool arg0 = LuaManager.GetBoolean(L, 2);
                obj.Press(arg0);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(869074) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ResetPosition(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // One-slot call; ResetPosition receives no arguments from Lua.
            if (count == 1) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                obj.ResetPosition();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(869188) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RestrictWithinBounds(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // The count picks the overload. Count 2 (receiver plus one flag) calls the one-flag
            // form, and count 4 (receiver plus three flags) calls the three-flag form. Count 3,
            // meaning two flags, matches neither branch and raises the error.
            if (count == 2) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                bool arg0 = LuaManager.GetBoolean(L, 2);
                bool o = obj.RestrictWithinBounds(arg0);
                // Both overload branches push the bool result, so the script receives one return
                // value whichever form it used.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 4) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                // The flags are taken from slots 2, 3 and 4 in that order and passed positionally.
                // Swapping arguments on the Lua side swaps their meaning here.
                bool arg0 = LuaManager.GetBoolean(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                bool arg2 = LuaManager.GetBoolean(L, 4);
                bool o = obj.RestrictWithinBounds(arg0, arg1, arg2);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else {
                // Reached for counts 1, 3, 5 and higher. The appended count tells the script
                // author how many values actually arrived.
                LuaDLL.luaL_error(L, EncryptedStrings.Get(869318) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Scroll(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                // GetNumber's result is narrowed to float. For example, 0.1 becomes the nearest
                // float, about 0.100000001, before it reaches Scroll.
                float arg0 = (float)LuaManager.GetNumber(L, 2);
                obj.Scroll(arg0);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(869462) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetDragAmount(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Needs exactly four slots: the receiver, two numbers from slots 2 and 3 (each
            // narrowed to float), and a boolean from slot 4. There is no shorter overload, so
            // leaving out the flag raises the error.
            if (count == 4) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                float arg0 = (float)LuaManager.GetNumber(L, 2);
                float arg1 = (float)LuaManager.GetNumber(L, 3);
                bool arg2 = LuaManager.GetBoolean(L, 4);
                obj.SetDragAmount(arg0, arg1, arg2);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(869578) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetOnDragStartedEx(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Count 2 means the receiver plus one function.
            if (count == 2) {
                // Held as arg0 because it is passed as the first argument of the static
                // ExtendedUIScrollView.SetOnDragStartedEx, rather than being the object the method
                // is called on.
                UIScrollView arg0 = (UIScrollView)LuaManager.GetNetObject(L, 1);
                // When GetFunction yields null, the conditional below passes null instead of
                // building a delegate around a missing function.
                LuaFunction arg1 = LuaManager.GetFunction(L, 2);
                // Otherwise the Lua function is captured in an anonymous OnDragNotification
                // delegate. Each time that delegate fires, it calls CallAction with no arguments.
                // The closure keeps arg1 referenced for as long as the delegate itself is held.
                // Unlike set_onDragStarted, this path accepts a plain Lua function.
                ExtendedUIScrollView.SetOnDragStartedEx(arg0, arg1 == null ? null : new global::UIScrollView.OnDragNotification(delegate() {
                    arg1.CallAction();
                }));
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(869708) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetOnStopMovingEx(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Mirrors SetOnDragStartedEx. It reuses the OnDragNotification delegate type, and it
            // hands either the wrapped function or null to ExtendedUIScrollView.SetOnStopMovingEx.
            if (count == 2) {
                UIScrollView arg0 = (UIScrollView)LuaManager.GetNetObject(L, 1);
                LuaFunction arg1 = LuaManager.GetFunction(L, 2);
                ExtendedUIScrollView.SetOnStopMovingEx(arg0, arg1 == null ? null : new global::UIScrollView.OnDragNotification(delegate() {
                    arg1.CallAction();
                }));
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(869848) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UpdatePosition(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // One-slot call that returns nothing to Lua.
            if (count == 1) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                obj.UpdatePosition();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(869986) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UpdateScrollbars(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Count 1 calls the parameterless overload.
            if (count == 1) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                obj.UpdateScrollbars();
                return 0;
            }
            else if (count == 2) {
                UIScrollView obj = (UIScrollView)LuaManager.GetNetObject(L, 1);
                bool arg0 = LuaManager.GetBoolean(L, 2);
                obj.UpdateScrollbars(arg0);
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870118) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_list(IntPtr L) {
            // Reads the static UIScrollView.list and no stack slot, so the result is the same
            // whichever receiver the access came through.
            LuaManager.Push(L, UIScrollView.list);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_list(IntPtr L) {
            // Writes the static field from slot 3. This replaces the list for every UIScrollView,
            // not just the receiver, and a non-null object of another type throws at the cast.
            UIScrollView.list = (BetterList<UIScrollView>)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_movement(IntPtr L) {
            // Property getters first resolve the receiver from slot 1, and raise a Lua error if it
            // resolves to null before any cast or member read.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870254));
            }
            UIScrollView obj = (UIScrollView)o;
            // The Movement enum is pushed as its integer value, so scripts compare it against
            // numbers rather than names.
            LuaManager.Push(L, (int)obj.movement);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_movement(IntPtr L) {
            // Setters use slot 1 for the receiver and slot 3 for the new value; slot 2 is never
            // read.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870334));
            }
            UIScrollView obj = (UIScrollView)o;
            // The Lua number is truncated toward zero before the enum cast. For example, 1.9
            // becomes 1 and -0.5 becomes 0.
            obj.movement = (UIScrollView.Movement)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_dragEffect(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870414));
            }
            UIScrollView obj = (UIScrollView)o;
            // Same integer round-trip as movement, here with the DragEffect enum.
            LuaManager.Push(L, (int)obj.dragEffect);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_dragEffect(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870498));
            }
            UIScrollView obj = (UIScrollView)o;
            // Truncated to int and then cast to DragEffect, in the same way as set_movement.
            obj.dragEffect = (UIScrollView.DragEffect)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_restrictWithinPanel(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870582));
            }
            UIScrollView obj = (UIScrollView)o;
            // A plain bool field read; the getter returns one value.
            LuaManager.Push(L, obj.restrictWithinPanel);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_restrictWithinPanel(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870684));
            }
            UIScrollView obj = (UIScrollView)o;
            // Slot 3 goes through GetBoolean and overwrites the field directly.
            obj.restrictWithinPanel = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_disableDragIfFits(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870786));
            }
            UIScrollView obj = (UIScrollView)o;
            // Bool field; it follows the same getter and setter pattern as restrictWithinPanel.
            LuaManager.Push(L, obj.disableDragIfFits);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_disableDragIfFits(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870884));
            }
            UIScrollView obj = (UIScrollView)o;
            // Overwrites disableDragIfFits with the boolean from slot 3.
            obj.disableDragIfFits = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_smoothDragStart(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(870982));
            }
            UIScrollView obj = (UIScrollView)o;
            // Bool field read from the resolved receiver.
            LuaManager.Push(L, obj.smoothDragStart);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_smoothDragStart(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871076));
            }
            UIScrollView obj = (UIScrollView)o;
            obj.smoothDragStart = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_iOSDragEmulation(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871170));
            }
            UIScrollView obj = (UIScrollView)o;
            // Bool field read; the matching setter below reads slot 3 through GetBoolean.
            LuaManager.Push(L, obj.iOSDragEmulation);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_iOSDragEmulation(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871266));
            }
            UIScrollView obj = (UIScrollView)o;
            obj.iOSDragEmulation = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_scrollWheelFactor(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871362));
            }
            UIScrollView obj = (UIScrollView)o;
            // Pushes the float field value as is.
            LuaManager.Push(L, obj.scrollWheelFactor);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_scrollWheelFactor(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871460));
            }
            UIScrollView obj = (UIScrollView)o;
            // The Lua number is narrowed to float before assignment, so values with more precision
            // than float are rounded.
            obj.scrollWheelFactor = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_momentumAmount(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871558));
            }
            UIScrollView obj = (UIScrollView)o;
            // Float field read.
            LuaManager.Push(L, obj.momentumAmount);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_momentumAmount(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871650));
            }
            UIScrollView obj = (UIScrollView)o;
            // Narrowed to float, like scrollWheelFactor.
            obj.momentumAmount = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_buttonPrior(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871742));
            }
            UIScrollView obj = (UIScrollView)o;
            // Pushes the referenced UIButton object as it currently stands.
            LuaManager.Push(L, obj.buttonPrior);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_buttonPrior(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871828));
            }
            UIScrollView obj = (UIScrollView)o;
            // Slot 3 must hold a wrapped object that casts to UIButton; any other .NET type throws
            // at the cast.
            obj.buttonPrior = (UIButton)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_buttonNext(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871914));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.buttonNext);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_buttonNext(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(871998));
            }
            UIScrollView obj = (UIScrollView)o;
            // Same cast rule as buttonPrior, applied to buttonNext.
            obj.buttonNext = (UIButton)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pageNum(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872082));
            }
            UIScrollView obj = (UIScrollView)o;
            // Integer field pushed back to Lua.
            LuaManager.Push(L, obj.pageNum);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_pageNum(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872160));
            }
            UIScrollView obj = (UIScrollView)o;
            // The number is truncated to int, so 2.9 stores 2 and -1.7 stores -1.
            obj.pageNum = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_horizontalScrollBar(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872238));
            }
            UIScrollView obj = (UIScrollView)o;
            // Pushes the UIProgressBar reference.
            LuaManager.Push(L, obj.horizontalScrollBar);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_horizontalScrollBar(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872340));
            }
            UIScrollView obj = (UIScrollView)o;
            // Accepts any object that casts to UIProgressBar; other types throw at the cast.
            obj.horizontalScrollBar = (UIProgressBar)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_verticalScrollBar(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872442));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.verticalScrollBar);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_verticalScrollBar(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872540));
            }
            UIScrollView obj = (UIScrollView)o;
            // Same cast rule as horizontalScrollBar.
            obj.verticalScrollBar = (UIProgressBar)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_showScrollBars(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872638));
            }
            UIScrollView obj = (UIScrollView)o;
            // The ShowCondition enum crosses as an int, in the same way as movement.
            LuaManager.Push(L, (int)obj.showScrollBars);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_showScrollBars(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872730));
            }
            UIScrollView obj = (UIScrollView)o;
            // The number is truncated to int and then cast to ShowCondition.
            obj.showScrollBars = (UIScrollView.ShowCondition)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_customMovement(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872822));
            }
            UIScrollView obj = (UIScrollView)o;
            // Pushes the Vector2 field.
            LuaManager.Push(L, obj.customMovement);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_customMovement(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(872914));
            }
            UIScrollView obj = (UIScrollView)o;
            // GetVector2 converts slot 3, and the result replaces the whole field.
            obj.customMovement = LuaManager.GetVector2(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_contentPivot(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873006));
            }
            UIScrollView obj = (UIScrollView)o;
            // The pivot belongs to UIWidget's Pivot enum, not to a UIScrollView enum, and it is
            // pushed as an int.
            LuaManager.Push(L, (int)obj.contentPivot);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_contentPivot(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873094));
            }
            UIScrollView obj = (UIScrollView)o;
            // The number is truncated and then cast to UIWidget.Pivot.
            obj.contentPivot = (UIWidget.Pivot)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDragStarted(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873182));
            }
            UIScrollView obj = (UIScrollView)o;
            // Pushes the delegate field as it stands, so Lua receives the .NET delegate object
            // rather than a Lua function.
            LuaManager.Push(L, obj.onDragStarted);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDragStarted(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873272));
            }
            UIScrollView obj = (UIScrollView)o;
            // Expects slot 3 to already hold an OnDragNotification object; a plain Lua function is
            // not wrapped here. Assigning replaces the whole delegate, which drops any handlers
            // that C# code combined into it earlier.
            obj.onDragStarted = (UIScrollView.OnDragNotification)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDragFinished(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(861452));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.onDragFinished);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDragFinished(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(861544));
            }
            UIScrollView obj = (UIScrollView)o;
            // Same replace-the-whole-delegate assignment as set_onDragFinished's sibling,
            // set_onDragStarted; here the value is cast to OnDragNotification.
            obj.onDragFinished = (UIScrollView.OnDragNotification)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onMomentumMove(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873362));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.onMomentumMove);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onMomentumMove(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873454));
            }
            UIScrollView obj = (UIScrollView)o;
            // Also typed as OnDragNotification, and also replaces any previously combined
            // handlers.
            obj.onMomentumMove = (UIScrollView.OnDragNotification)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onStoppedMoving(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873546));
            }
            UIScrollView obj = (UIScrollView)o;
            // Pushes the onStoppedMoving delegate as it stands.
            LuaManager.Push(L, obj.onStoppedMoving);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onStoppedMoving(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873640));
            }
            UIScrollView obj = (UIScrollView)o;
            // Replaces the delegate outright. SetOnStopMovingEx is the route that wraps a plain
            // Lua function instead.
            obj.onStoppedMoving = (UIScrollView.OnDragNotification)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isLimitMaxDrag(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873734));
            }
            UIScrollView obj = (UIScrollView)o;
            // Bool field read.
            LuaManager.Push(L, obj.isLimitMaxDrag);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_isLimitMaxDrag(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873826));
            }
            UIScrollView obj = (UIScrollView)o;
            obj.isLimitMaxDrag = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_maxDragOffset(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(873918));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.maxDragOffset);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_maxDragOffset(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874008));
            }
            UIScrollView obj = (UIScrollView)o;
            // Truncated to int, so 12.7 stores 12.
            obj.maxDragOffset = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_dampFactor(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874098));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.dampFactor);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_dampFactor(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874182));
            }
            UIScrollView obj = (UIScrollView)o;
            // Narrowed to float before assignment.
            obj.dampFactor = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_minDampFactor(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874266));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.minDampFactor);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_minDampFactor(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874356));
            }
            UIScrollView obj = (UIScrollView)o;
            // Narrowed to float, like dampFactor.
            obj.minDampFactor = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_centerOnChild(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874446));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.centerOnChild);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_centerOnChild(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874536));
            }
            UIScrollView obj = (UIScrollView)o;
            // Slot 3 must cast to UICenterOnChild.
            obj.centerOnChild = (UICenterOnChild)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_TargetPosSpringPanelProperty(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874626));
            }
            UIScrollView obj = (UIScrollView)o;
            // Pushes the Vector3 member under its name as it stands.
            LuaManager.Push(L, obj.TargetPosSpringPanelProperty);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_TargetPosSpringPanelProperty(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874746));
            }
            UIScrollView obj = (UIScrollView)o;
            // GetVector3 converts slot 3, and the result replaces the whole member.
            obj.TargetPosSpringPanelProperty = LuaManager.GetVector3(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_panel(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874866));
            }
            UIScrollView obj = (UIScrollView)o;
            // Getter only; the field table registers no setter for panel.
            LuaManager.Push(L, obj.panel);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isDragging(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(874940));
            }
            UIScrollView obj = (UIScrollView)o;
            // Read-only in the field table, like panel.
            LuaManager.Push(L, obj.isDragging);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_bounds(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(321606));
            }
            UIScrollView obj = (UIScrollView)o;
            // Read-only; the value is pushed through LuaManager.Push like the other getters.
            LuaManager.Push(L, obj.bounds);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_canMoveHorizontally(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(875024));
            }
            UIScrollView obj = (UIScrollView)o;
            // This and the three getters after it have no setter entry in the field table.
            LuaManager.Push(L, obj.canMoveHorizontally);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_canMoveVertically(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(875126));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.canMoveVertically);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_shouldMoveHorizontally(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(875224));
            }
            UIScrollView obj = (UIScrollView)o;
            // Read-only, like canMoveHorizontally.
            LuaManager.Push(L, obj.shouldMoveHorizontally);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_shouldMoveVertically(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(875332));
            }
            UIScrollView obj = (UIScrollView)o;
            LuaManager.Push(L, obj.shouldMoveVertically);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_currentMomentum(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(875436));
            }
            UIScrollView obj = (UIScrollView)o;
            // Listed last in the field table, and unlike the read-only entries before it, it has a
            // setter.
            LuaManager.Push(L, obj.currentMomentum);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_currentMomentum(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(875530));
            }
            UIScrollView obj = (UIScrollView)o;
            // GetVector3 converts slot 3, and the result overwrites currentMomentum on the
            // receiver.
            obj.currentMomentum = LuaManager.GetVector3(L, 3);
            return 0;
        }
    }
}
