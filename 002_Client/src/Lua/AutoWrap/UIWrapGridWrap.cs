/*
 * Exposes the UIWrapGrid type to Lua. Register builds a table of named method callbacks and a
 * table of named properties, each with a getter and an optional setter, and hands both to
 * LuaManager.RegisterLib under the name Unique.UIEngine.UIWrapGrid. Each callback reads its
 * arguments from the Lua stack of state L. It picks an overload by argument count, and sometimes
 * by argument types, calls the matching UIWrapGrid member and pushes any result back, returning
 * how many values it pushed. Register must run on a state before Lua code there can reach these
 * callbacks. The wrapper keeps no state of its own; all state lives in the UIWrapGrid object
 * passed as argument 1.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class UIWrapGridWrap
    {
        /// <summary>
        /// Has no fields and nothing here uses an instance, because every callback is static and is
        /// reached only through the tables that Register builds.
        /// </summary>
        public UIWrapGridWrap()
        {
        }
        
        /// <summary>
        /// Must be called once per Lua state before any script uses Unique.UIEngine.UIWrapGrid.
        /// After that call, the state holds references to the static callbacks below.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Thirteen entries, each pairing the string that AiVF0Wc6T returns for its number with
            // a static callback. That string is the name scripts use, so an entry's number and
            // callback must stay matched.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(New)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(GetClassType)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(798112), new LuaCSFunction(add_OnRefreshCell)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(798150), new LuaCSFunction(remove_OnRefreshCell)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881622), new LuaCSFunction(AttachToPanel)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910186), new LuaCSFunction(CenterOnLine)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(57140), new LuaCSFunction(Clear)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881652), new LuaCSFunction(DetachFromPanel)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910214), new LuaCSFunction(GetCellTransformForGridIndex)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910274), new LuaCSFunction(InsideScrollView)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910310), new LuaCSFunction(isUsable)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(523732), new LuaCSFunction(Refresh)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(866884), new LuaCSFunction(ResetPosition)),
            };
            
            // Eleven properties, each given as name, getter, setter. Only GridSize, Root and
            // DisableDragIfFits get a setter callback; the other eight pass null for it.
            Lua.LuaField[] fields = new Lua.LuaField[]
            {
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910330), new LuaCSFunction(get_GridSize), new LuaCSFunction(set_GridSize)),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910350), new LuaCSFunction(get_Panel), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910364), new LuaCSFunction(get_Rows), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910376), new LuaCSFunction(get_Columns), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910394), new LuaCSFunction(get_CellWidth), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910416), new LuaCSFunction(get_CellHeight), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910440), new LuaCSFunction(get_VisibleArea), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(798194), new LuaCSFunction(get_Cells), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(353684), new LuaCSFunction(get_Root), new LuaCSFunction(set_Root)),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910466), new LuaCSFunction(get_IsVertical), null),
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910490), new LuaCSFunction(get_DisableDragIfFits), new LuaCSFunction(set_DisableDragIfFits)),
            };
        
            // Registers both tables against the real UIWrapGrid type and passes System.Object as
            // the base type.
            LuaManager.RegisterLib(L, "Unique.UIEngine.UIWrapGrid", typeof(Unique.UIEngine.UIWrapGrid), methods, fields, typeof(System.Object));
        }

        /// <summary>
        /// Marks the static method as a callback invoked from native code, which ahead-of-time
        /// compiled platforms need in order to produce a native entry point for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // The number of values on the stack is the number of arguments the script passed, and
            // it selects the constructor overload below.
            int count = LuaDLL.lua_gettop(L);
            
            // Only this first branch checks the type. The next branch accepts any single argument
            // and casts it to GameObject, so this Transform test has to come first or Transform
            // arguments would reach that cast.
            if (count == 1 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Transform)))
            {
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
                // The Transform constructor gets 0 as its second argument when the script passes
                // only one value.
                Unique.UIEngine.UIWrapGrid obj = new Unique.UIEngine.UIWrapGrid(arg0, 0);
                LuaManager.Push(L, obj);
                // Returning 1 tells Lua that one value, the new grid, was pushed.
                return 1;
            }
            else if (count == 1)
            {
                // Any single argument that is not a Transform is treated as a GameObject, and the
                // constructor gets 0, 0 and false for the remaining parameters.
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                Unique.UIEngine.UIWrapGrid obj = new Unique.UIEngine.UIWrapGrid(arg0, 0, 0, false);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(int)))
            {
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
                // The (int) cast drops any fractional part of the Lua number, so 3.9 becomes 3.
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                Unique.UIEngine.UIWrapGrid obj = new Unique.UIEngine.UIWrapGrid(arg0, arg1);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 2)
            {
                // For two arguments, the same split applies: a Transform with an int goes to the
                // branch above, and anything else is cast to GameObject here with 0 and false
                // filled in.
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                Unique.UIEngine.UIWrapGrid obj = new Unique.UIEngine.UIWrapGrid(arg0, arg1, 0, false);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 3)
            {
                // Three arguments are always read as GameObject, int, int with no type check, and
                // the last constructor parameter defaults to false.
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                Unique.UIEngine.UIWrapGrid obj = new Unique.UIEngine.UIWrapGrid(arg0, arg1, arg2, false);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                // Four arguments give every constructor parameter explicitly, including the
                // boolean at slot 4.
                bool arg3 = LuaManager.GetBoolean(L, 4);
                Unique.UIEngine.UIWrapGrid obj = new Unique.UIEngine.UIWrapGrid(arg0, arg1, arg2, arg3);
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // Any other count raises a Lua error whose message ends with the count. With six
                // arguments, for example, "6" is appended.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910528) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object for UIWrapGrid itself, not an instance, so scripts can
            // use it wherever a Type is expected.
            LuaManager.Push(L, typeof(Unique.UIEngine.UIWrapGrid));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnRefreshCell(IntPtr L)
        {
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
            // Slot 1 is the grid and slot 2 the Lua function to subscribe.
            LuaFunction func = LuaManager.GetFunction(L, 2);
            // Wraps the Lua function in a new C# closure that forwards the grid and cell to it. If
            // no function was given, the handler is null.
            System.Action<Unique.UIEngine.UIWrapGrid, Unique.UIEngine.UIWrapGridCell> arg0 = func == null ? null : (System.Action<Unique.UIEngine.UIWrapGrid, Unique.UIEngine.UIWrapGridCell>)((p0, p1) => { func.CallAction(p0, p1); });
            
            obj.OnRefreshCell += arg0;
            
            // The wrapper delegate is pushed back to the script because removal needs this exact
            // object. A second wrapper around the same Lua function would be a different closure
            // instance and would not compare equal.
            LuaManager.Push(L, arg0);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnRefreshCell(IntPtr L)
        {
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
            // Slot 2 must hold the delegate that add_OnRefreshCell returned. It is cast directly,
            // not rebuilt from a Lua function.
            System.Action<Unique.UIEngine.UIWrapGrid, Unique.UIEngine.UIWrapGridCell> arg0 = (System.Action<Unique.UIEngine.UIWrapGrid, Unique.UIEngine.UIWrapGridCell>)LuaManager.GetNetObject(L, 2);
            obj.OnRefreshCell -= arg0;
            // Pushes nothing, so the script gets no return value.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int AttachToPanel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Exactly five arguments are accepted: the grid, a UIPanel and three numbers, each
            // truncated to int. Any other count is an error.
            if (count == 5)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                global::UIPanel arg0 = (global::UIPanel)LuaManager.GetNetObject(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                int arg3 = (int)LuaManager.GetNumber(L, 5);
                obj.AttachToPanel(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910634) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CenterOnLine(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // With three arguments, the grid, line and flag are passed and the last bool parameter
            // is fixed at false.
            if (count == 3)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                obj.CenterOnLine(arg0, arg1, false);
                return 0;
            }
            else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(Unique.UIEngine.UIWrapGrid), typeof(int), typeof(bool), typeof(LuaInterface.LuaTable)))
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                // Slot 4 is converted from the Lua table into a Vector3 before the call.
                UnityEngine.Vector3 arg2 = LuaManager.GetVector3(L, 4);
                obj.CenterOnLine(arg0, arg1, arg2, false);
                return 0;
            }
            else if (count == 4)
            {
                // Any other four-argument call reads slot 4 as a bool and uses the overload that
                // has no Vector3.
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                bool arg2 = LuaManager.GetBoolean(L, 4);
                obj.CenterOnLine(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5)
            {
                // Five arguments pass the Vector3 offset and the final bool explicitly.
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                UnityEngine.Vector3 arg2 = LuaManager.GetVector3(L, 4);
                bool arg3 = LuaManager.GetBoolean(L, 5);
                obj.CenterOnLine(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                // Counts other than 3, 4 or 5 raise an error that includes the count.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910760) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Only the grid itself may be passed; extra arguments are an error, not ignored.
            if (count == 1)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                // Returns nothing to Lua; whatever Clear changes stays inside the grid object.
                obj.Clear();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910884) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int DetachFromPanel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Takes only the grid; this mirrors AttachToPanel, which needs the panel and three
            // numbers.
            if (count == 1)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                obj.DetachFromPanel();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910994) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCellTransformForGridIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Expects the grid and one grid index, which is truncated to int before the lookup.
            if (count == 2)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                UnityEngine.Transform o = obj.GetCellTransformForGridIndex(arg0);
                // Pushes the returned Transform as a single result, whatever value
                // GetCellTransformForGridIndex returns.
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(911124) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int InsideScrollView(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // With two arguments, slot 2 is read as a Vector3 and the second parameter of
            // InsideScrollView defaults to false.
            if (count == 2)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
                bool o = obj.InsideScrollView(arg0, false);
                // Pushed as a native Lua boolean rather than a wrapped object, so scripts can test
                // it directly.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 3)
            {
                // With three arguments, the caller supplies that second flag from slot 3.
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                bool o = obj.InsideScrollView(arg0, arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(911280) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int isUsable(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Takes only the grid and returns one boolean to the script.
            if (count == 1)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                bool o = obj.isUsable();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(911412) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Refresh(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Takes only the grid; Refresh's return value is not passed to Lua.
            if (count == 1)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                obj.Refresh();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(911528) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Takes only the grid; ResetPosition's return value is not passed to Lua.
            if (count == 1)
            {
                Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)LuaManager.GetNetObject(L, 1);
                obj.ResetPosition();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(911642) + count);
                return 0;
            }
        }
        
        /// <summary>
        /// Property getters read the grid from slot 1 and ignore any other slots.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_GridSize(IntPtr L)
        {
            // GetLuaObject is used here instead of GetNetObject, and a null result raises a Lua
            // error before the cast below.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(911768));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // Pushes the current GridSize as a number.
            LuaManager.Push(L, obj.GridSize);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_GridSize(IntPtr L)
        {
            // Setters find the grid in slot 1 the same way the getters do.
            object o = LuaManager.GetLuaObject(L, 1);
            
            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(911848));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // The new value is read from slot 3 and slot 2 is not read at all, so callers must
            // place the value third. It is truncated to int, so 10.5 stores 10.
            obj.GridSize = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Panel(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(911928));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // Panel has no setter registered, so scripts can read it through this wrapper but not
            // assign it.
            LuaManager.Push(L, obj.Panel);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Rows(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912002));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // Rows, Columns, CellWidth, CellHeight and VisibleArea follow the same getter pattern,
            // and none of them has a setter in the fields table.
            LuaManager.Push(L, obj.Rows);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Columns(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912074));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            LuaManager.Push(L, obj.Columns);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_CellWidth(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912152));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            LuaManager.Push(L, obj.CellWidth);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_CellHeight(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912234));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            LuaManager.Push(L, obj.CellHeight);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_VisibleArea(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912318));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            LuaManager.Push(L, obj.VisibleArea);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Cells(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(798432));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // Cells is cast to IEnumerable of UIWrapGridCell so the generic Push overload can be
            // chosen. If the property's runtime value did not implement that interface, the cast
            // would throw InvalidCastException.
            LuaManager.Push<Unique.UIEngine.UIWrapGridCell>(L, (System.Collections.Generic.IEnumerable<Unique.UIEngine.UIWrapGridCell>)obj.Cells);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Root(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912404));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // Pushes the grid's Root Transform as one result.
            LuaManager.Push(L, obj.Root);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_Root(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912476));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // Slot 3 is cast to Transform, so assigning any other kind of object throws
            // InvalidCastException rather than being ignored.
            obj.Root = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsVertical(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912548));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // IsVertical is read-only from Lua, because its setter slot in the fields table is
            // null.
            LuaManager.Push(L, obj.IsVertical);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_DisableDragIfFits(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912632));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // Pushes the current DisableDragIfFits flag.
            LuaManager.Push(L, obj.DisableDragIfFits);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_DisableDragIfFits(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            
            if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(912730));
            }
            
            Unique.UIEngine.UIWrapGrid obj = (Unique.UIEngine.UIWrapGrid)o;
            // Slot 3 is read as a boolean and stored directly; like the other setters, it pushes
            // nothing back.
            obj.DisableDragIfFits = LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
