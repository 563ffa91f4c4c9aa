/*
 * Exposes Unique.UIEngine.UIWrapGridCell to Lua scripts. Register passes the native Lua state, a
 * table of callable methods and a table of property accessors to LuaManager.RegisterLib under the
 * type's full name. Each callback reads its arguments off the Lua stack, calls the matching member
 * on the cell and pushes any result back. Lua code cannot construct a cell: it can only work with
 * instances handed to it from C#. The DisplayObject property can be read and written, while
 * IsVisible and Area can only be read.
 */
namespace Lua.AutoWrap {
    public class UIWrapGridCellWrap {
        public UIWrapGridCellWrap() {
        }

        /// <summary>
        /// Must run against a live Lua state before any script touches a cell, since the callbacks
        /// below are reachable from Lua only through these tables.
        /// </summary>
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] { 
            new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaInterface.LuaCSFunction(New)), 
            new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaInterface.LuaCSFunction(GetClassType)), 
            new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(54038), new LuaInterface.LuaCSFunction(__tostring)), 
            new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(797276), new LuaInterface.LuaCSFunction(ClearDisplayObject)), 
            new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(464508), new LuaInterface.LuaCSFunction(GetGameObject)), 
            new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(797316), new LuaInterface.LuaCSFunction(GetGridIndex)), 
            new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(797344), new LuaInterface.LuaCSFunction(GetTransform))};
            // Each field pairs a getter with an optional setter. A null setter, as for IsVisible
            // and Area, registers the property without any way to assign it from Lua.
            Lua.LuaField[] fields = new Lua.LuaField[] { 
            new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(797372), new LuaInterface.LuaCSFunction(get_DisplayObject), new LuaInterface.LuaCSFunction(set_DisplayObject)), 
            new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(535078), new LuaInterface.LuaCSFunction(get_IsVisible), null), 
            new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(473716), new LuaInterface.LuaCSFunction(get_Area), null)};
            // Passing typeof(object) as the last argument registers object as the base type.
            Lua.LuaManager.RegisterLib(L, "Unique.UIEngine.UIWrapGridCell", typeof(Unique.UIEngine.UIWrapGridCell), methods, fields, typeof(object));
        }

        /// <summary>
        /// The attribute lets native Lua code call this static method back through the
        /// LuaCSFunction delegate. Every callback below carries it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            // Always raises a Lua error, so Lua code has no constructor for this type.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(909212));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Unique.UIEngine.UIWrapGridCell));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int __tostring(System.IntPtr L) {
            // lua_gettop gives the argument count. A call with colon syntax, cell:__tostring(),
            // puts only the cell on the stack, so the count is 1.
            int num = LuaInterface.LuaDLL.lua_gettop(L);
            if ((num == 1)) {
                Unique.UIEngine.UIWrapGridCell o = ((Unique.UIEngine.UIWrapGridCell)(Lua.LuaManager.GetNetObject(L, 1)));
                string s = o.ToString();
                LuaInterface.LuaDLL.lua_pushstring(L, s);
                return 1;
            }
            // Any other count raises an error whose text ends with that count. For example,
            // passing one extra argument reports 2.
            LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(909362) + num));
            return 0;
        }

        /// <summary>
        /// The int returned by each callback is the number of values it pushed. This one pushes
        /// nothing, so Lua sees no result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ClearDisplayObject(System.IntPtr L) {
            int num = LuaInterface.LuaDLL.lua_gettop(L);
            if ((num == 1)) {
                // The cast is a direct cast. Anything at slot 1 that is not a UIWrapGridCell makes
                // it throw InvalidCastException instead of raising a Lua error.
                Unique.UIEngine.UIWrapGridCell obj = ((Unique.UIEngine.UIWrapGridCell)(Lua.LuaManager.GetNetObject(L, 1)));
                obj.ClearDisplayObject();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(909490) + num));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetGameObject(System.IntPtr L) {
            int num = LuaInterface.LuaDLL.lua_gettop(L);
            if ((num == 1)) {
                Unique.UIEngine.UIWrapGridCell obj = ((Unique.UIEngine.UIWrapGridCell)(Lua.LuaManager.GetNetObject(L, 1)));
                UnityEngine.GameObject o = obj.GetGameObject();
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(909634) + num));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetGridIndex(System.IntPtr L) {
            int num = LuaInterface.LuaDLL.lua_gettop(L);
            if ((num == 1)) {
                Unique.UIEngine.UIWrapGridCell obj = ((Unique.UIEngine.UIWrapGridCell)(Lua.LuaManager.GetNetObject(L, 1)));
                // The int index is pushed with lua_pushnumber, so Lua receives it as an ordinary
                // number.
                int num1 = obj.GetGridIndex();
                LuaInterface.LuaDLL.lua_pushnumber(L, num1);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(909768) + num));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetTransform(System.IntPtr L) {
            int num = LuaInterface.LuaDLL.lua_gettop(L);
            if ((num == 1)) {
                Unique.UIEngine.UIWrapGridCell obj = ((Unique.UIEngine.UIWrapGridCell)(Lua.LuaManager.GetNetObject(L, 1)));
                UnityEngine.Transform o = obj.GetTransform();
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(909900) + num));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_DisplayObject(System.IntPtr L) {
            // Property getters do not check the argument count. They only require a non-null
            // object at slot 1 and error when it is missing.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(797932));
            }
            Unique.UIEngine.UIWrapGridCell obj = ((Unique.UIEngine.UIWrapGridCell)(o));
            // LuaManager.Push converts the DisplayObject value for Lua, whatever its runtime type
            // is.
            Lua.LuaManager.Push(L, obj.DisplayObject);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_DisplayObject(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(798022));
            }
            Unique.UIEngine.UIWrapGridCell obj = ((Unique.UIEngine.UIWrapGridCell)(o));
            // The new value comes from stack slot 3, not slot 2. Slot 2 is never read, so
            // reordering this index would assign the wrong value.
            obj.DisplayObject = Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_IsVisible(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910032));
            }
            Unique.UIEngine.UIWrapGridCell obj = ((Unique.UIEngine.UIWrapGridCell)(o));
            // Read-only: because the setter slot is null in Register, Lua code can query
            // visibility but has no way to change it here.
            Lua.LuaManager.Push(L, obj.IsVisible);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Area(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(910114));
            }
            Unique.UIEngine.UIWrapGridCell obj = ((Unique.UIEngine.UIWrapGridCell)(o));
            // Area is pushed through the same generic Push as the other getters, so Lua receives
            // whatever representation LuaManager gives its type.
            Lua.LuaManager.Push(L, obj.Area);
            return 1;
        }
    }
}
