/*
 * Exposes UIGrid to Lua scripts by pairing Lua-visible names with static callbacks that work on
 * the Lua stack. Register builds one table of method bindings and one of field accessors, then
 * hands both to LuaManager.RegisterLib under the name "UIGrid". Each method callback reads the
 * argument count with lua_gettop, takes the grid from stack slot 1 and any arguments from the
 * slots after it, calls the matching UIGrid member, pushes any result, and returns how many values
 * it pushed. Field getters read the grid from slot 1 and push the value, and setters take the new
 * value from slot 3. Enums cross the boundary as integers.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;

    /// <summary>
    /// Holds no state, so every binding is static and no instance of this class is needed for
    /// registration.
    /// </summary>
    public class UIGridWrap
    {
        /// <summary>
        /// Empty, because Register and all callbacks are static and nothing has to be set up per
        /// instance.
        /// </summary>
        public UIGridWrap()
        {

        }

        /// <summary>
        /// Must run against a live Lua state before any script touches UIGrid. The quoted strings
        /// are the names Lua code sees, so renaming one changes the script API even though the C#
        /// callback stays the same.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Mixes instance methods, which expect the grid in slot 1, with SortByName,
            // SortHorizontal and SortVertical, which are called on the UIGrid type and expect two
            // Transforms instead.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("AddChild", AddChild),
                new LuaMethod("ConstrainWithinPanel", ConstrainWithinPanel),
                new LuaMethod("GetChild", GetChild),
                new LuaMethod("GetChildList", GetChildList),
                new LuaMethod("GetIndex", GetIndex),
                new LuaMethod("RemoveChild", RemoveChild),
                new LuaMethod("Reposition", Reposition),
                new LuaMethod("SortByName", SortByName),
                new LuaMethod("SortHorizontal", SortHorizontal),
                new LuaMethod("SortVertical", SortVertical),

            };

            // Each entry pairs a Lua field name with a getter and a setter. repositionNow passes
            // null as its getter, so Lua can assign it but there is no getter to read it through.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("arrangement", get_arrangement, set_arrangement),
                new LuaField("sorting", get_sorting, set_sorting),
                new LuaField("pivot", get_pivot, set_pivot),
                new LuaField("maxPerLine", get_maxPerLine, set_maxPerLine),
                new LuaField("cellWidth", get_cellWidth, set_cellWidth),
                new LuaField("cellHeight", get_cellHeight, set_cellHeight),
                new LuaField("animateSmoothly", get_animateSmoothly, set_animateSmoothly),
                new LuaField("hideInactive", get_hideInactive, set_hideInactive),
                new LuaField("keepWithinPanel", get_keepWithinPanel, set_keepWithinPanel),
                new LuaField("onReposition", get_onReposition, set_onReposition),
                new LuaField("onCustomSort", get_onCustomSort, set_onCustomSort),
                new LuaField("repositionNow", null, set_repositionNow),
            };

            // Passes UIWidgetContainer as the parent type alongside UIGrid, together with both
            // binding tables.
            LuaManager.RegisterLib(L, "UIGrid", typeof(UIGrid), methods, fields, typeof(UIWidgetContainer));
        }

        /// <summary>
        /// MonoPInvokeCallback marks the method as callable from native Lua code, which Unity's
        /// ahead-of-time builds need for static callbacks passed to native code.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Accepts only a call with no arguments; for example, UIGrid.New() gives a count of 0
            // and pushes one new grid.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                UIGrid obj = new UIGrid();
                LuaManager.Push(L, obj);
                // Returning 1 tells Lua that one value, the new grid, is on the stack as the
                // result.
                return 1;
            }
            else
            {
                // The count is appended with no separator, so a call with two arguments reports
                // "...new2".
                LuaDLL.luaL_error(L, "invalid arguments to ctor method: new" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Ignores any arguments and always pushes the System.Type of UIGrid as the single
            // result.
            LuaManager.Push(L, typeof(UIGrid));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int AddChild(IntPtr L)
        {
            // Picks an overload from the count: 2 means grid and child, and 3 adds a Boolean from
            // slot 3. Any other count raises a Lua error.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // These direct casts throw InvalidCastException when a slot holds an object of a
                // different .NET type.
                UIGrid obj = (UIGrid)LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                obj.AddChild(arg0);
                // Returns 0 because AddChild pushes nothing back to Lua.
                return 0;
            }
            else if (count == 3)
            {
                UIGrid obj = (UIGrid)LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                Boolean arg1 = LuaManager.GetBoolean(L, 3);
                obj.AddChild(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.AddChild" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int ConstrainWithinPanel(IntPtr L)
        {
            // Only the grid itself is expected, so a call with any extra argument fails the count
            // check.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UIGrid obj = (UIGrid)LuaManager.GetNetObject(L, 1);
                obj.ConstrainWithinPanel();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.ConstrainWithinPanel" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetChild(IntPtr L)
        {
            // Expects the grid and a numeric index, which gives a count of 2.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIGrid obj = (UIGrid)LuaManager.GetNetObject(L, 1);
                // The int cast drops any fraction, so if GetNumber yields 2.7 it reads child 2.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                UnityEngine.Transform o = obj.GetChild(arg0);
                // Pushes whatever Transform GetChild returns as the single result.
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.GetChild" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetChildList(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Expects only the grid, so the count must be 1.
            if (count == 1)
            {
                UIGrid obj = (UIGrid)LuaManager.GetNetObject(L, 1);
                System.Collections.Generic.List<UnityEngine.Transform> o = obj.GetChildList();
                // Uses the generic Push overload for a List of Transform rather than the
                // single-object Push.
                LuaManager.Push<UnityEngine.Transform>(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.GetChildList" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetIndex(IntPtr L)
        {
            // Expects the grid and the Transform to look up, which gives a count of 2.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIGrid obj = (UIGrid)LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                Int32 o = obj.GetIndex(arg0);
                // The Int32 index goes back to Lua as a plain number through lua_pushnumber.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.GetIndex" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RemoveChild(IntPtr L)
        {
            // Expects the grid and the Transform to remove, which gives a count of 2.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIGrid obj = (UIGrid)LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                Boolean o = obj.RemoveChild(arg0);
                // Returns RemoveChild's Boolean result to Lua as a boolean.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.RemoveChild" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Reposition(IntPtr L)
        {
            // Expects only the grid, so the count must be 1.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UIGrid obj = (UIGrid)LuaManager.GetNetObject(L, 1);
                // Calls Reposition directly, with no arguments beyond the grid.
                obj.Reposition();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.Reposition" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SortByName(IntPtr L)
        {
            // Calls the static comparer, so both slots are Transforms. Calling it with colon
            // syntax, as in grid:SortByName(a, b), puts the grid first, gives a count of 3 and
            // hits the error branch.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                // The comparer's Int32 result keeps its sign convention: negative when arg0 sorts
                // first, zero when equal, positive otherwise.
                Int32 o = UIGrid.SortByName(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.SortByName" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SortHorizontal(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same shape as SortByName: two Transforms, no grid receiver.
            if (count == 2)
            {
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                Int32 o = UIGrid.SortHorizontal(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.SortHorizontal" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SortVertical(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same shape as SortByName: two Transforms, no grid receiver.
            if (count == 2)
            {
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                Int32 o = UIGrid.SortVertical(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIGrid.SortVertical" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_arrangement(IntPtr L)
        {
            // GetLuaObject reads the receiver from slot 1, and the null check guards against
            // indexing the field on nil.
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index arrangement on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // The enum is pushed as its underlying int, so Lua code compares arrangement against
            // numbers, not names.
            LuaManager.Push(L, (int)o.arrangement);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_arrangement(IntPtr L)
        {
            // Setters share the getters' nil check on slot 1.
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index arrangement on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // The new value is read from slot 3, converted to Int32, then cast to the enum. The
            // cast accepts any integer, including ones that match no declared Arrangement member.
            o.arrangement = (UIGrid.Arrangement)(Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_sorting(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index sorting on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Pushed as an int, the same way arrangement is.
            LuaManager.Push(L, (int)o.sorting);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_sorting(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index sorting on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // The number from slot 3 becomes an Int32 and then a Sorting value, with no check on
            // which integers are valid.
            o.sorting = (UIGrid.Sorting)(Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_pivot(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // pivot has the type UIWidget.Pivot, not an enum nested in UIGrid, and is pushed as an
            // int.
            LuaManager.Push(L, (int)o.pivot);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_pivot(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // The cast targets UIWidget.Pivot, which matches the field's declared type.
            o.pivot = (UIWidget.Pivot)(Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_maxPerLine(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index maxPerLine on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Pushed with no conversion, unlike the enum fields.
            LuaManager.Push(L, o.maxPerLine);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_maxPerLine(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index maxPerLine on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // The Int32 cast drops any fractional part of the Lua number.
            o.maxPerLine = (Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_cellWidth(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cellWidth on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Pushed as stored, with no conversion.
            LuaManager.Push(L, o.cellWidth);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_cellWidth(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cellWidth on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // GetNumber's value is narrowed to Single, so precision beyond float is lost.
            o.cellWidth = (Single)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_cellHeight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cellHeight on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Pushed as stored, with no conversion.
            LuaManager.Push(L, o.cellHeight);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_cellHeight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cellHeight on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Narrowed to Single, the same way cellWidth is.
            o.cellHeight = (Single)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_animateSmoothly(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index animateSmoothly on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            LuaManager.Push(L, o.animateSmoothly);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_animateSmoothly(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index animateSmoothly on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Slot 3 is read with GetBoolean, not as a .NET object.
            o.animateSmoothly = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_hideInactive(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hideInactive on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Pushed as a Boolean.
            LuaManager.Push(L, o.hideInactive);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_hideInactive(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hideInactive on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Read from slot 3 with GetBoolean, like the other flag setters.
            o.hideInactive = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_keepWithinPanel(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index keepWithinPanel on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Pushed as a Boolean.
            LuaManager.Push(L, o.keepWithinPanel);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_keepWithinPanel(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index keepWithinPanel on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Read from slot 3 with GetBoolean.
            o.keepWithinPanel = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_onReposition(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onReposition on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Pushes the delegate object as it is, so Lua receives the .NET delegate, not a Lua
            // function.
            LuaManager.Push(L, o.onReposition);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_onReposition(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onReposition on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Slot 3 must come back from GetNetObject as a UIGrid.OnReposition delegate. An object
            // of any other type makes the cast throw.
            o.onReposition = (UIGrid.OnReposition)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_onCustomSort(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onCustomSort on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Pushes the Comparison delegate as a .NET object.
            LuaManager.Push(L, o.onCustomSort);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_onCustomSort(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onCustomSort on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Slot 3 must resolve to a System.Comparison of Transform. Anything else makes the
            // cast throw.
            o.onCustomSort = (System.Comparison<UnityEngine.Transform>)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_repositionNow(IntPtr L)
        {
            // This is the only accessor registered for repositionNow, since its getter slot is
            // null.
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index repositionNow on a nil value");
            }

            UIGrid o = (UIGrid)obj;
            // Writes the Boolean from slot 3 into repositionNow.
            o.repositionNow = LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
