/*
 * Exposes Unique.RangeAttributeVariable to Lua. Register passes RegisterLib the type and two
 * callback tables: methods for construction, type lookup and Redefine, and fields backed by getter
 * and setter pairs. Each callback reads its arguments from the Lua stack L, casts Lua numbers to
 * float, works on the wrapped object and returns how many values it pushed. New and Redefine
 * choose a branch by argument count and fill omitted trailing arguments with fixed defaults, so
 * both take three to seven numbers. Field callbacks find the wrapped object at stack slot 1, and
 * setters take the new value from slot 3.
 */
using LuaInterface;

namespace Lua.AutoWrap {
    
    
    /// <summary>
    /// Nothing in this file creates an instance of this wrapper, because Register and every
    /// callback are static.
    /// </summary>
    public class RangeAttributeVariableWrap {
        
        
        public RangeAttributeVariableWrap() {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
        
        /// <summary>
        /// Must run against a live Lua state before any script uses the library, since the
        /// callbacks below are only reachable through the tables built here.
        /// </summary>
        public static void Register(System.IntPtr L) {
            // Pairs a Lua-side name with each static callback; the names come from the string
            // lookup and are not spelled out in this file.
            Lua.LuaMethod[] l_methods = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(183048), Redefine)};
            // Each field pairs a getter with a setter; Min and Max are given a null setter, so Lua
            // can read them but this table offers no way to assign them.
            Lua.LuaField[] l_fields = new Lua.LuaField[] {
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679266), get_MinBasic, set_MinBasic),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679286), get_MinRelative, set_MinRelative),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679312), get_MinAbsolute, set_MinAbsolute),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679338), get_MaxBasic, set_MaxBasic),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679358), get_MaxRelative, set_MaxRelative),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679384), get_MaxAbsolute, set_MaxAbsolute),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(183122), get_Value, set_Value),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679410), get_Min, null),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679420), get_Max, null)};
            // Registers with typeof(object) as the base type. RayWrap passes System.ValueType for
            // its struct instead.
            Lua.LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680916), typeof(Unique.RangeAttributeVariable), l_methods, l_fields, typeof(object));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            // lua_gettop gives the number of values on the stack, which for a constructor call is
            // its argument count.
            int count = LuaDLL.lua_gettop(L);
            // Three numbers is the shortest form. The other four parameters fall back to 1, 0, 1,
            // 0, the same defaults as in Redefine.
            if ((count == 3)) {
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 1)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                // Example: New(5, 0, 10) builds the object from 5, 0, 10, 1, 0, 1, 0. The pushed
                // object is the one result, hence return 1.
                Unique.RangeAttributeVariable obj = new Unique.RangeAttributeVariable(arg0, arg1, arg2, 1f, 0f, 1f, 0f);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else if ((count == 4)) {
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 1)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg3 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                Unique.RangeAttributeVariable obj = new Unique.RangeAttributeVariable(arg0, arg1, arg2, arg3, 0f, 1f, 0f);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else if ((count == 5)) {
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 1)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg3 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                float arg4 = ((float)(Lua.LuaManager.GetNumber(L, 5)));
                Unique.RangeAttributeVariable obj = new Unique.RangeAttributeVariable(arg0, arg1, arg2, arg3, arg4, 1f, 0f);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else if ((count == 6)) {
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 1)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg3 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                float arg4 = ((float)(Lua.LuaManager.GetNumber(L, 5)));
                float arg5 = ((float)(Lua.LuaManager.GetNumber(L, 6)));
                Unique.RangeAttributeVariable obj = new Unique.RangeAttributeVariable(arg0, arg1, arg2, arg3, arg4, arg5, 0f);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else if ((count == 7)) {
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 1)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg3 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                float arg4 = ((float)(Lua.LuaManager.GetNumber(L, 5)));
                float arg5 = ((float)(Lua.LuaManager.GetNumber(L, 6)));
                float arg6 = ((float)(Lua.LuaManager.GetNumber(L, 7)));
                Unique.RangeAttributeVariable obj = new Unique.RangeAttributeVariable(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            // Any other count, including zero or more than seven, raises a Lua error whose message
            // ends with the count received, e.g. 2 for New(1, 2).
            LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680978) + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            // Pushes the System.Type itself, so scripts can pass it to code that takes a type.
            Lua.LuaManager.Push(L, typeof(Unique.RangeAttributeVariable));
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Redefine(System.IntPtr L) {
            // Here slot 1 holds the target object, so every count is one higher than in New: four
            // to eight values.
            int count = LuaDLL.lua_gettop(L);
            if ((count == 4)) {
                // The object is cast straight from GetNetObject without a null check, unlike the
                // field getters and setters below.
                Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(Lua.LuaManager.GetNetObject(L, 1)));
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                // Uses the same defaults as New: r:Redefine(5, 0, 10) passes 5, 0, 10, 1, 0, 1, 0.
                // Nothing is pushed, so it returns 0.
                obj.Redefine(arg0, arg1, arg2, 1f, 0f, 1f, 0f);
                return 0;
            }
            else if ((count == 5)) {
                Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(Lua.LuaManager.GetNetObject(L, 1)));
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                float arg3 = ((float)(Lua.LuaManager.GetNumber(L, 5)));
                obj.Redefine(arg0, arg1, arg2, arg3, 0f, 1f, 0f);
                return 0;
            }
            else if ((count == 6)) {
                // Six values: object plus five numbers, so the last two parameters default to 1
                // and 0.
                Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(Lua.LuaManager.GetNetObject(L, 1)));
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                float arg3 = ((float)(Lua.LuaManager.GetNumber(L, 5)));
                float arg4 = ((float)(Lua.LuaManager.GetNumber(L, 6)));
                obj.Redefine(arg0, arg1, arg2, arg3, arg4, 1f, 0f);
                return 0;
            }
            else if ((count == 7)) {
                // Seven values: object plus six numbers, so only the final parameter defaults to
                // 0.
                Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(Lua.LuaManager.GetNetObject(L, 1)));
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                float arg3 = ((float)(Lua.LuaManager.GetNumber(L, 5)));
                float arg4 = ((float)(Lua.LuaManager.GetNumber(L, 6)));
                float arg5 = ((float)(Lua.LuaManager.GetNumber(L, 7)));
                obj.Redefine(arg0, arg1, arg2, arg3, arg4, arg5, 0f);
                return 0;
            }
            else if ((count == 8)) {
                // Eight values: object plus all seven numbers, so no defaults are used.
                Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(Lua.LuaManager.GetNetObject(L, 1)));
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                float arg1 = ((float)(Lua.LuaManager.GetNumber(L, 3)));
                float arg2 = ((float)(Lua.LuaManager.GetNumber(L, 4)));
                float arg3 = ((float)(Lua.LuaManager.GetNumber(L, 5)));
                float arg4 = ((float)(Lua.LuaManager.GetNumber(L, 6)));
                float arg5 = ((float)(Lua.LuaManager.GetNumber(L, 7)));
                float arg6 = ((float)(Lua.LuaManager.GetNumber(L, 8)));
                obj.Redefine(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
                return 0;
            }
            // Counts outside four to eight raise a Lua error naming the count. The count includes
            // the object, so a bare call with no numbers reports 1.
            LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681108) + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MinBasic(System.IntPtr L) {
            // GetLuaObject resolves the Lua value in slot 1 to the wrapped object. A null result
            // reports a Lua error instead of reading the field.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679768));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            // Pushes one number back to Lua, so the getter returns 1.
            Lua.LuaManager.Push(L, obj.MinBasic);
            return 1;
        }
        
        /// <summary>
        /// Field setters read the new value from slot 3. Slot 2 is not read by any setter in this
        /// file.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_MinBasic(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679848));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            // The value is cast to float before storing, so Lua numbers may lose precision here.
            obj.MinBasic = ((float)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }

        /// <summary>
        /// Same pattern as get_MinBasic: null check on slot 1, then push the field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MinRelative(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(679928));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            Lua.LuaManager.Push(L, obj.MinRelative);
            return 1;
        }

        /// <summary>
        /// Writes slot 3 into MinRelative. It is written directly on the object fetched from slot
        /// 1, with no write-back step.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_MinRelative(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680014));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            obj.MinRelative = ((float)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }

        /// <summary>
        /// Reads MinAbsolute the same way as the other getters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MinAbsolute(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680100));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            Lua.LuaManager.Push(L, obj.MinAbsolute);
            return 1;
        }
        
        /// <summary>
        /// Stores slot 3, cast to float, into MinAbsolute. No range check against the Max fields
        /// happens in this wrapper.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_MinAbsolute(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680186));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            obj.MinAbsolute = ((float)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Reads MaxBasic, pushing one number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MaxBasic(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680272));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            Lua.LuaManager.Push(L, obj.MaxBasic);
            return 1;
        }
        
        /// <summary>
        /// Stores slot 3 into MaxBasic. Like the other setters, it pushes nothing and returns 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_MaxBasic(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680352));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            obj.MaxBasic = ((float)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }

        /// <summary>
        /// Reads MaxRelative.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MaxRelative(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680432));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            Lua.LuaManager.Push(L, obj.MaxRelative);
            return 1;
        }
        
        /// <summary>
        /// Stores slot 3 into MaxRelative.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_MaxRelative(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680518));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            obj.MaxRelative = ((float)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }

        /// <summary>
        /// Reads MaxAbsolute.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MaxAbsolute(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680604));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            Lua.LuaManager.Push(L, obj.MaxAbsolute);
            return 1;
        }
        
        /// <summary>
        /// Stores slot 3 into MaxAbsolute.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_MaxAbsolute(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680690));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            obj.MaxAbsolute = ((float)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Reads Value from the object in slot 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Value(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(183906));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            Lua.LuaManager.Push(L, obj.Value);
            return 1;
        }
        
        /// <summary>
        /// Stores slot 3 into Value. Any clamping to Min or Max is up to the wrapped type, not to
        /// this wrapper.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Value(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681248));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            obj.Value = ((float)(Lua.LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Getter only: the field table gives Min no setter, so Lua cannot assign it through this
        /// binding.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Min(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680776));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            Lua.LuaManager.Push(L, obj.Min);
            return 1;
        }
        
        /// <summary>
        /// Getter only, like get_Min: Max is read-only from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Max(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(680846));
            }
            Unique.RangeAttributeVariable obj = ((Unique.RangeAttributeVariable)(o));
            Lua.LuaManager.Push(L, obj.Max);
            return 1;
        }
    }
}
