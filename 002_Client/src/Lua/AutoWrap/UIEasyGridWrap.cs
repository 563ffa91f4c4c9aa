/*
 * Exposes the UIEasyGrid class to Lua scripts: Register hands the runtime a table of named static
 * callbacks for methods and events, plus getter and setter pairs for five fields. Every callback
 * works the same way: it reads its arguments from the Lua stack by 1-based slot, with slot 1
 * holding the grid itself. It casts them to the expected .NET types, calls the matching grid
 * member, pushes any result, and returns how many values it pushed. Where a callback checks the
 * argument count, a count with no matching branch raises a Lua error that includes the count.
 * Register must run on a state before any script can reach these callbacks.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using Unique.UIEngine;
    using UnityEngine;

    /// <summary>
    /// Stateless bridge: it holds no fields, so each call works only on the objects it pulls from
    /// the Lua stack.
    /// </summary>
    public class UIEasyGridWrap
    {
        /// <summary>
        /// Builds the method and field tables and passes them to RegisterLib in one call, so the
        /// tables must be complete before that call.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry pairs a string, produced by a call on
            // JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ with a numeric key, with the static callback
            // that handles it. Adding a grid member to Lua means adding a callback below and an
            // entry here.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(802750), add_OnMoveCurveDone),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(798112), add_OnRefreshCell),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(802792), remove_OnMoveCurveDone),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(798150), remove_OnRefreshCell),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(802840), AddItemMoveWith),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(802874), CenterOnIndex),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(802904), CenterOnTransform),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(802942), GetIndexByTransform),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(802984), GetTransformByIndex),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803026), InitalIndex),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(523732), Refresh),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803052), RefreshCells),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803080), RestrictPanel),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803110), RestrictWhenBeginMove),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803156), SetGridCount),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803184), SetMoveCurve),
            };
            // Each field entry pairs a getter callback with a setter callback for one public grid
            // member.
            Lua.LuaField[] fields = new Lua.LuaField[]
            {
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803212), get_item, set_item),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803224), get_isRestrictWhenBeginMove, set_isRestrictWhenBeginMove),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803274), get_userItemCount, set_userItemCount),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803304), get_freezeIndex, set_freezeIndex),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803330), get_isMoveWith, set_isMoveWith),
            };
            // Registers under the full type name, with System.Object given as the base type.
            Lua.LuaManager.RegisterLib(L, "Unique.UIEngine.UIEasyGrid", typeof(Unique.UIEngine.UIEasyGrid), methods, fields, typeof(System.Object));
        }

        /// <summary>
        /// The attribute lets native code invoke this static method directly, which ahead-of-time
        /// builds need for callbacks passed through a native interface.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop returns the number of values the caller passed, so count is the argument
            // count.
            int count = LuaDLL.lua_gettop(L);

            // The constructor only has a three-argument form; any other count falls through to the
            // error below.
            if (count == 3)
            {
                Transform arg0 = (Transform)Lua.LuaManager.GetNetObject(L, 1);
                Transform arg1 = (Transform)Lua.LuaManager.GetNetObject(L, 2);
                // The Lua number is truncated to int and then cast to the enum. For example, 2.9
                // becomes 2. A value outside the defined members still yields an enum value
                // without throwing.
                UIWidget.Pivot arg2 = (UIWidget.Pivot)(int)Lua.LuaManager.GetNumber(L, 3);
                Unique.UIEngine.UIEasyGrid obj = new Unique.UIEngine.UIEasyGrid(arg0, arg1, arg2);
                // The new grid is pushed as the single return value.
                Lua.LuaManager.Push(L, obj);
                return 1;
            }

            // The error message ends with the argument count that failed to match.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803354) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Returns the Type object rather than an instance, so a script can compare or pass the
            // grid's type.
            Lua.LuaManager.Push(L, typeof(Unique.UIEngine.UIEasyGrid));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int add_OnMoveCurveDone(IntPtr L)
        {
            Unique.UIEngine.UIEasyGrid arg0 = null;
            System.Action arg1 = null;
            arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
            LuaInterface.LuaFunction arg2 = Lua.LuaManager.GetFunction(L, 2);
            // When slot 2 holds no function, arg1 stays null, the += below does nothing, and null
            // is pushed back. Otherwise the closure calls the Lua function with no arguments each
            // time the event fires.
            arg1 = arg2 == null ? null : new System.Action(() => arg2.CallAction());
            arg0.OnMoveCurveDone += arg1;
            // The delegate is returned to Lua because unsubscribing needs this exact instance.
            // Wrapping the same Lua function again creates a new closure object that does not
            // compare equal to this one.
            Lua.LuaManager.Push(L, arg1);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int add_OnRefreshCell(IntPtr L)
        {
            Unique.UIEngine.UIEasyGrid arg0 = null;
            System.Action<System.Int32, UnityEngine.Transform> arg1 = null;
            arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
            LuaInterface.LuaFunction arg2 = Lua.LuaManager.GetFunction(L, 2);
            // The event's int and Transform arguments are forwarded to the Lua function in the
            // same order.
            arg1 = arg2 == null ? null : new System.Action<int, UnityEngine.Transform>((p0, p1) => arg2.CallAction(p0, p1));
            arg0.OnRefreshCell += arg1;
            Lua.LuaManager.Push(L, arg1);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int remove_OnMoveCurveDone(IntPtr L)
        {
            Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
            // Slot 2 must hold the delegate that add_OnMoveCurveDone returned. A plain Lua
            // function here would fail the cast, and a different wrapper would not match any
            // subscriber, so -= would leave the event unchanged.
            System.Action arg1 = (System.Action)Lua.LuaManager.GetNetObject(L, 2);
            arg0.OnMoveCurveDone -= arg1;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int remove_OnRefreshCell(IntPtr L)
        {
            Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
            // As with the other event, only the handle pushed by add_OnRefreshCell removes the
            // matching subscription.
            System.Action<System.Int32, UnityEngine.Transform> arg1 = (System.Action<System.Int32, UnityEngine.Transform>)Lua.LuaManager.GetNetObject(L, 2);
            arg0.OnRefreshCell -= arg1;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int AddItemMoveWith(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg1 = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 2);
                // With only a Transform given, the float argument defaults to 1f.
                arg0.AddItemMoveWith(arg1, 1f);
                return 0;
            }
            else if (count == 3)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg1 = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 2);
                // The optional third argument is narrowed to float before the call.
                float arg2 = (float)Lua.LuaManager.GetNumber(L, 3);
                arg0.AddItemMoveWith(arg1, arg2);
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803460) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int CenterOnIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                // The index is truncated toward zero, so 3.7 centers on index 3 and -0.5 becomes
                // 0.
                int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
                bool o = arg0.CenterOnIndex(arg1);
                // The bool returned by the grid goes back to Lua as a boolean.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803590) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int CenterOnTransform(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg1 = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 2);
                arg0.CenterOnTransform(arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803716) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetIndexByTransform(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg1 = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 2);
                System.Int32 o = arg0.GetIndexByTransform(arg1);
                // The int index is pushed as a Lua number, so Lua receives, for example, 4 as 4.0
                // on interpreters without an integer subtype.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803850) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetTransformByIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                System.Int32 arg1 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                UnityEngine.Transform o = arg0.GetTransformByIndex(arg1);
                // The Transform, or whatever reference the grid returns, goes back through Push.
                Lua.LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(803988) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitalIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                // Both numbers are truncated to int independently and passed in stack order: slot
                // 2 first, then slot 3.
                int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
                int arg2 = (int)Lua.LuaManager.GetNumber(L, 3);
                arg0.InitalIndex(arg1, arg2);
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(804126) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int Refresh(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Refresh and RefreshCells take only the grid, so they accept exactly one stack value.
            if (count == 1)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                arg0.Refresh();
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(804248) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int RefreshCells(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                // Separate from Refresh above; each callback invokes its own grid member.
                arg0.RefreshCells();
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(804362) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int RestrictPanel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                // GetBoolean converts slot 2 to a bool before the call.
                bool arg1 = Lua.LuaManager.GetBoolean(L, 2);
                arg0.RestrictPanel(arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(804486) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int RestrictWhenBeginMove(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The grid's own restriction routine runs with no arguments. It is a separate
                // member from the isRestrictWhenBeginMove flag exposed as a field further down.
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                arg0.RestrictWhenBeginMove();
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(804612) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int SetGridCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                // The count is truncated to int, so 10.9 sets 10.
                int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
                arg0.SetGridCount(arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(804754) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int SetMoveCurve(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Unique.UIEngine.UIEasyGrid arg0 = (Unique.UIEngine.UIEasyGrid)Lua.LuaManager.GetNetObject(L, 1);
                // Slot 2 is truncated to int and slot 3 is narrowed to float, matching
                // SetMoveCurve's parameter order.
                int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
                float arg2 = (float)Lua.LuaManager.GetNumber(L, 3);
                arg0.SetMoveCurve(arg1, arg2);
                return 0;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(804878) + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_item(IntPtr L)
        {
            // The field getters and setters fetch the grid with GetLuaObject instead of
            // GetNetObject and check the result for null before casting.
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                // A null in slot 1 raises a Lua error, so the cast and the field read below need a
                // non-null object.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805002));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // The current item reference is pushed as the single result.
            Lua.LuaManager.Push(L, obj.item);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_item(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805074));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // Setters read the new value from slot 3. Slot 1 holds the grid and slot 2 is not
            // read.
            obj.item = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isRestrictWhenBeginMove(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805146));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // The flag is pushed as-is, with no conversion here.
            Lua.LuaManager.Push(L, obj.isRestrictWhenBeginMove);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_isRestrictWhenBeginMove(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805256));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // The new flag value comes from slot 3, converted by GetBoolean.
            obj.isRestrictWhenBeginMove = Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_userItemCount(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805366));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // The count is pushed as a number.
            Lua.LuaManager.Push(L, obj.userItemCount);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_userItemCount(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805456));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // The Lua number is truncated to int before storing, so 5.8 stores 5.
            obj.userItemCount = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_freezeIndex(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805546));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // The index is pushed as a number.
            Lua.LuaManager.Push(L, obj.freezeIndex);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_freezeIndex(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805632));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // As with userItemCount, the stored index is the truncated value of slot 3.
            obj.freezeIndex = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isMoveWith(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805718));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // The flag is pushed as the single result.
            Lua.LuaManager.Push(L, obj.isMoveWith);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_isMoveWith(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(805802));
            }

            Unique.UIEngine.UIEasyGrid obj = (Unique.UIEngine.UIEasyGrid)o;
            // Same slot layout as the other setters: the grid in slot 1 and the bool in slot 3.
            obj.isMoveWith = Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
