/*
 * Exposes Unique.AttributeVariable to Lua scripts under the global name AttributeVariable.
 * Register builds a method table (constructor, type lookup, Redefine) and a field table (Basic,
 * Relative and Absolute readable and writable, Value readable only), then passes both to
 * LuaManager.RegisterLib, after which Lua calls land in the static callbacks below. Each callback
 * reads its arguments from the Lua stack by position, picks an overload by argument count, pushes
 * any result back and returns how many values it pushed.
 */
namespace Lua.AutoWrap
{
    using System;

    using LuaInterface;

    using Lua;

    public class AttributeVariableWrap
    {
        public AttributeVariableWrap() {
        }

        /// <summary>
        /// Must run against a Lua state before scripts use AttributeVariable; Value gets a null
        /// setter, so only its getter is registered.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod("New", New), new LuaMethod("GetClassType", GetClassType), new LuaMethod("Redefine", Redefine) };
            LuaField[] fields = new LuaField[] { new LuaField("Basic", get_Basic, set_Basic), new LuaField("Relative", get_Relative, set_Relative), new LuaField("Absolute", get_Absolute, set_Absolute), new LuaField("Value", get_Value, null) };
            // The Lua-visible name here is the bare AttributeVariable, without the namespace
            // prefix that the Client wraps in this document carry.
            LuaManager.RegisterLib(L, "AttributeVariable", typeof(Unique.AttributeVariable), methods, fields, typeof(object));
        }

        /// <summary>
        /// Chooses the constructor overload from the Lua argument count alone: 0, 1, 2 or 3
        /// numbers, each cast to float and taken in stack order; the return value of 1 tells Lua
        /// one object was pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0) {
                Unique.AttributeVariable obj = new Unique.AttributeVariable();
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 1) {
                float a;
                a = (float)LuaManager.GetNumber(L, 1);
                Unique.AttributeVariable obj = new Unique.AttributeVariable(a);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 2) {
                float a;
                a = (float)LuaManager.GetNumber(L, 1);
                float b;
                b = (float)LuaManager.GetNumber(L, 2);
                Unique.AttributeVariable obj = new Unique.AttributeVariable(a, b);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 3) {
                // The three-argument form passes slots 1, 2 and 3 as a, c and d in that order.
                float a;
                a = (float)LuaManager.GetNumber(L, 1);
                float c;
                c = (float)LuaManager.GetNumber(L, 2);
                float d;
                d = (float)LuaManager.GetNumber(L, 3);
                Unique.AttributeVariable obj = new Unique.AttributeVariable(a, c, d);
                LuaManager.Push(L, obj);
                return 1;
            }
            else {
             	// Any other count ends up here; the count is appended straight after the method
             	// name, so four arguments produce a message ending in New4.
             	LuaDLL.luaL_error(L, "invalid arguments to method: Unique.AttributeVariable.New" + count);
            }
            // Reached only if the error call hands control back; it reports no results to Lua.
            return 0;
        }

        /// <summary>
        /// Ignores any arguments and always returns exactly one value, the System.Type of the
        /// wrapped class.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Unique.AttributeVariable));
            return 1;
        }

        /// <summary>
        /// Slot 1 holds the target object, as a Lua colon call supplies it, so the count is one
        /// more than the number of floats: 2 calls Redefine(a), 3 calls Redefine(a, b), 4 calls
        /// Redefine(a, b, c).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Redefine(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2) {
                // The object comes from GetNetObject and is cast directly; a value of another type
                // makes the cast throw InvalidCastException.
                Unique.AttributeVariable obj = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 1);
                float a;
                a = (float)LuaManager.GetNumber(L, 2);
                obj.Redefine(a);
                return 0;
            }
            else if (count == 3) {
                Unique.AttributeVariable obj = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 1);
                float a;
                a = (float)LuaManager.GetNumber(L, 2);
                float b;
                b = (float)LuaManager.GetNumber(L, 3);
                obj.Redefine(a, b);
                return 0;
            }
            else if (count == 4) {
                Unique.AttributeVariable obj = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 1);
                float a;
                a = (float)LuaManager.GetNumber(L, 2);
                float b;
                b = (float)LuaManager.GetNumber(L, 3);
                float c;
                c = (float)LuaManager.GetNumber(L, 4);
                obj.Redefine(a, b, c);
                return 0;
            }
            else {
             	// Counts outside 2 to 4 are rejected; with one argument the message ends in
             	// Redefine1.
             	LuaDLL.luaL_error(L, "invalid arguments to method: Unique.AttributeVariable.Redefine" + count);
            }
            return 0;
        }

        /// <summary>
        /// Each getter reads the instance from slot 1 through GetLuaObject, raises a Lua error
        /// naming the field if it is null, and otherwise pushes the property and returns 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Basic(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Basic on a nil value");
            }
            Unique.AttributeVariable get_AttributeVariable_SelfRef= (Unique.AttributeVariable)obj;
            LuaManager.Push(L, get_AttributeVariable_SelfRef.Basic);
            return 1;
        }

        /// <summary>
        /// Each setter reads the instance from slot 1 and the new value from slot 3, leaving slot 2
        /// unread, and casts the number to float before assigning it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Basic(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Basic on a nil value");
            }
            Unique.AttributeVariable set_AttributeVariable_SelfRef= (Unique.AttributeVariable)obj;
            set_AttributeVariable_SelfRef.Basic = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Relative(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Relative on a nil value");
            }
            Unique.AttributeVariable get_AttributeVariable_SelfRef= (Unique.AttributeVariable)obj;
            LuaManager.Push(L, get_AttributeVariable_SelfRef.Relative);
            return 1;
        }

        /// <summary>
        /// Same slot layout as set_Basic, writing Relative instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Relative(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Relative on a nil value");
            }
            Unique.AttributeVariable set_AttributeVariable_SelfRef= (Unique.AttributeVariable)obj;
            set_AttributeVariable_SelfRef.Relative = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Absolute(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Absolute on a nil value");
            }
            Unique.AttributeVariable get_AttributeVariable_SelfRef= (Unique.AttributeVariable)obj;
            LuaManager.Push(L, get_AttributeVariable_SelfRef.Absolute);
            return 1;
        }

        /// <summary>
        /// Same slot layout as set_Basic, writing Absolute instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Absolute(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Absolute on a nil value");
            }
            Unique.AttributeVariable set_AttributeVariable_SelfRef= (Unique.AttributeVariable)obj;
            set_AttributeVariable_SelfRef.Absolute = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Value has no registered setter, so this getter is its only access from Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Value(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Value on a nil value");
            }
            Unique.AttributeVariable get_AttributeVariable_SelfRef = (Unique.AttributeVariable)obj;
            LuaManager.Push(L, get_AttributeVariable_SelfRef.Value);
            return 1;
        }
    }
}
