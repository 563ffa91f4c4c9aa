/*
 * Exposes the RandomAttributeVariable type to Lua scripts through the LuaInterface binding layer.
 * Register hands LuaManager a table of callable methods and a table of getter/setter callbacks.
 * Lua then invokes these static callbacks, and each one reads its arguments from the Lua stack at
 * L, forwards them to the wrapped object and returns how many values it pushed back. Instance
 * callbacks expect the object itself in stack slot 1. Overloads of the constructor and of Redefine
 * are chosen only by argument count, and any omitted trailing numbers are filled from fixed
 * defaults.
 */
namespace Lua.AutoWrap
{
    using Lua;
    using LuaInterface;
    using System;
    using Unique;

    /// <summary>
    /// Holds no fields, so nothing is kept between calls; all state lives in the wrapped objects
    /// and on the Lua stack.
    /// </summary>
    public class RandomAttributeVariableWrap
    {
        /// <summary>
        /// Scripts can reach these callbacks only after this call has passed the tables to
        /// LuaManager.RegisterLib. The names given here are what scripts use, so renaming one
        /// changes the script-facing API without touching the C# type.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(@"New", New), new LuaMethod(@"GetClassType", GetClassType), new LuaMethod(@"Redefine", Redefine) };
            // The array size must equal the number of entries filled below; a smaller size would
            // throw IndexOutOfRangeException at the first out-of-range assignment.
            LuaField[] fields = new LuaField[9];
            fields[0] = new LuaField(@"MinBasic", get_MinBasic, set_MinBasic);
            fields[1] = new LuaField(@"MinRelative", get_MinRelative, set_MinRelative);
            fields[2] = new LuaField(@"MinAbsolute", get_MinAbsolute, set_MinAbsolute);
            fields[3] = new LuaField(@"MaxBasic", get_MaxBasic, set_MaxBasic);
            fields[4] = new LuaField(@"MaxRelative", get_MaxRelative, set_MaxRelative);
            fields[5] = new LuaField(@"MaxAbsolute", get_MaxAbsolute, set_MaxAbsolute);
            fields[6] = new LuaField(@"Value", get_Value, null);
            fields[7] = new LuaField(@"Min", get_Min, null);
            fields[8] = new LuaField(@"Max", get_Max, null);
            // Ties the method and field tables to the wrapped C# type, with typeof(object) given
            // as its parent type.
            LuaManager.RegisterLib(L, @"Unique.RandomAttributeVariable", typeof(RandomAttributeVariable), methods, fields, typeof(object));
        }

        /// <summary>
        /// MonoPInvokeCallback marks the static method as a callback that native code may invoke
        /// through a LuaCSFunction delegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Max(IntPtr L)
        {
            // Slot 1 holds the object being indexed; a null result triggers the Lua error below.
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                // luaL_error raises a Lua error with this message, so the script sees which member
                // was read from nil.
                LuaDLL.luaL_error(L, @"attempt to index Max on a nil value");
            }
            // The cast throws InvalidCastException if slot 1 holds some other .NET type.
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            LuaManager.Push(L, variable.Max);
            // Returning 1 tells Lua that exactly one value, the pushed property, is the result.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_MaxAbsolute(IntPtr L)
        {
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MaxAbsolute on a nil value");
            }
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            LuaManager.Push(L, variable.MaxAbsolute);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_MaxBasic(IntPtr L)
        {
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MaxBasic on a nil value");
            }
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            LuaManager.Push(L, variable.MaxBasic);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_MaxRelative(IntPtr L)
        {
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MaxRelative on a nil value");
            }
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            LuaManager.Push(L, variable.MaxRelative);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Min(IntPtr L)
        {
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index Min on a nil value");
            }
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            // Min is read-only from Lua, so this getter is the only way a script can reach it.
            LuaManager.Push(L, variable.Min);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_MinAbsolute(IntPtr L)
        {
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MinAbsolute on a nil value");
            }
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            LuaManager.Push(L, variable.MinAbsolute);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_MinBasic(IntPtr L)
        {
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MinBasic on a nil value");
            }
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            LuaManager.Push(L, variable.MinBasic);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_MinRelative(IntPtr L)
        {
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MinRelative on a nil value");
            }
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            LuaManager.Push(L, variable.MinRelative);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Value(IntPtr L)
        {
            object obj2 = LuaManager.GetLuaObject(L, 1);
            if (obj2 == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index Value on a nil value");
            }
            RandomAttributeVariable variable = (RandomAttributeVariable) obj2;
            // Value has no setter, so Lua can only read it through this callback.
            LuaManager.Push(L, variable.Value);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Reads nothing from the stack and ignores any arguments; it pushes the System.Type
            // object itself rather than an instance.
            LuaManager.Push(L, typeof(RandomAttributeVariable));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of arguments on the stack, and that count alone selects
            // the overload; argument types are not checked before the float conversions.
            int num = LuaDLL.lua_gettop(L);
            // With two numbers, for example New(5, 10), the object is built with (5, 10, 1, 0, 1,
            // 0): positions 3 to 6 take the defaults 1, 0, 1, 0.
            if (num == 2)
            {
                RandomAttributeVariable variable;
                float minBasic = (float) LuaManager.GetNumber(L, 1);
                float maxBasic = (float) LuaManager.GetNumber(L, 2);
                variable = new RandomAttributeVariable(minBasic, maxBasic, 1f, 0f, 1f, 0f);
                LuaManager.Push(L, variable);
                return 1;
            }
            // Each longer form takes one more position from the caller and keeps the remaining
            // defaults, so New(5, 10, 2) builds (5, 10, 2, 0, 1, 0).
            if (num == 3)
            {
                RandomAttributeVariable variable2;
                float num2 = (float) LuaManager.GetNumber(L, 1);
                float num3 = (float) LuaManager.GetNumber(L, 2);
                float num4 = (float) LuaManager.GetNumber(L, 3);
                variable2 = new RandomAttributeVariable(num2, num3, num4, 0f, 1f, 0f);
                LuaManager.Push(L, variable2);
                return 1;
            }
            if (num == 4)
            {
                RandomAttributeVariable variable3;
                float num5 = (float) LuaManager.GetNumber(L, 1);
                float num6 = (float) LuaManager.GetNumber(L, 2);
                float num7 = (float) LuaManager.GetNumber(L, 3);
                float num8 = (float) LuaManager.GetNumber(L, 4);
                variable3 = new RandomAttributeVariable(num5, num6, num7, num8, 1f, 0f);
                LuaManager.Push(L, variable3);
                return 1;
            }
            // Here position 5 comes from the caller, replacing its default of 1, and only position
            // 6 stays at 0.
            if (num == 5)
            {
                RandomAttributeVariable variable4;
                float num9 = (float) LuaManager.GetNumber(L, 1);
                float num10 = (float) LuaManager.GetNumber(L, 2);
                float num11 = (float) LuaManager.GetNumber(L, 3);
                float num12 = (float) LuaManager.GetNumber(L, 4);
                float num13 = (float) LuaManager.GetNumber(L, 5);
                variable4 = new RandomAttributeVariable(num9, num10, num11, num12, num13, 0f);
                LuaManager.Push(L, variable4);
                return 1;
            }
            // All six positions are supplied, so no defaults are used.
            if (num == 6)
            {
                RandomAttributeVariable variable5;
                float num14 = (float) LuaManager.GetNumber(L, 1);
                float num15 = (float) LuaManager.GetNumber(L, 2);
                float num16 = (float) LuaManager.GetNumber(L, 3);
                float num17 = (float) LuaManager.GetNumber(L, 4);
                float num18 = (float) LuaManager.GetNumber(L, 5);
                float num19 = (float) LuaManager.GetNumber(L, 6);
                variable5 = new RandomAttributeVariable(num14, num15, num16, num17, num18, num19);
                LuaManager.Push(L, variable5);
                return 1;
            }
            // Any other count, including 0, 1 or more than 6, ends here. The count is appended
            // directly to the message, so a single argument yields text ending in New1.
            LuaDLL.luaL_error(L, @"invalid arguments to ctor method: Unique.RandomAttributeVariable.New" + num);
            // luaL_error raises a Lua error, and this return only satisfies the int signature.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Redefine(IntPtr L)
        {
            // Slot 1 is the instance, so the counts here run one higher than in New: 3 to 7 stack
            // values carry 2 to 6 numbers.
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                // The instance comes from GetNetObject, and unlike the property callbacks there is
                // no nil check or custom message before the cast.
                RandomAttributeVariable nil = (RandomAttributeVariable) LuaManager.GetNetObject(L, 1);
                float minBase = (float) LuaManager.GetNumber(L, 2);
                float maxBase = (float) LuaManager.GetNumber(L, 3);
                // Redefine uses the same defaults as New, so r:Redefine(5, 10) calls Redefine(5,
                // 10, 1, 0, 1, 0) on the existing object.
                nil.Redefine(minBase, maxBase, 1f, 0f, 1f, 0f);
                // Nothing is pushed, so the Lua call returns no values.
                return 0;
            }
            if (num == 4)
            {
                RandomAttributeVariable nil2 = (RandomAttributeVariable) LuaManager.GetNetObject(L, 1);
                float num2 = (float) LuaManager.GetNumber(L, 2);
                float num3 = (float) LuaManager.GetNumber(L, 3);
                float relativeMax = (float) LuaManager.GetNumber(L, 4);
                nil2.Redefine(num2, num3, relativeMax, 0f, 1f, 0f);
                return 0;
            }
            if (num == 5)
            {
                RandomAttributeVariable nil3 = (RandomAttributeVariable) LuaManager.GetNetObject(L, 1);
                float num4 = (float) LuaManager.GetNumber(L, 2);
                float num5 = (float) LuaManager.GetNumber(L, 3);
                float num6 = (float) LuaManager.GetNumber(L, 4);
                float absoluteMax = (float) LuaManager.GetNumber(L, 5);
                nil3.Redefine(num4, num5, num6, absoluteMax, 1f, 0f);
                return 0;
            }
            if (num == 6)
            {
                RandomAttributeVariable nil4 = (RandomAttributeVariable) LuaManager.GetNetObject(L, 1);
                float num7 = (float) LuaManager.GetNumber(L, 2);
                float num8 = (float) LuaManager.GetNumber(L, 3);
                float num9 = (float) LuaManager.GetNumber(L, 4);
                float num10 = (float) LuaManager.GetNumber(L, 5);
                float num11 = (float) LuaManager.GetNumber(L, 6);
                nil4.Redefine(num7, num8, num9, num10, num11, 0f);
                return 0;
            }
            // All six numbers are supplied after the instance, so no defaults are used.
            if (num == 7)
            {
                RandomAttributeVariable nil5 = (RandomAttributeVariable) LuaManager.GetNetObject(L, 1);
                float num12 = (float) LuaManager.GetNumber(L, 2);
                float num13 = (float) LuaManager.GetNumber(L, 3);
                float num14 = (float) LuaManager.GetNumber(L, 4);
                float num15 = (float) LuaManager.GetNumber(L, 5);
                float num16 = (float) LuaManager.GetNumber(L, 6);
                float num17 = (float) LuaManager.GetNumber(L, 7);
                nil5.Redefine(num12, num13, num14, num15, num16, num17);
                return 0;
            }
            // As in New, the raw stack count, which includes the instance, is appended straight to
            // the message.
            LuaDLL.luaL_error(L, @"invalid arguments to method: Unique.RandomAttributeVariable.Redefine" + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_MaxAbsolute(IntPtr L)
        {
            // For an assignment the object is in slot 1 and the new value in slot 3. Slot 2 is
            // never read, so which member is written depends only on which callback was registered
            // for it.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MaxAbsolute on a nil value");
            }
            ((RandomAttributeVariable) luaObject).MaxAbsolute = (float) LuaManager.GetNumber(L, 3);
            // An assignment pushes nothing back, hence 0 results.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_MaxBasic(IntPtr L)
        {
            // The setters repeat the getters' nil check before the cast; the number read from slot
            // 3 is converted to float before it is stored.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MaxBasic on a nil value");
            }
            ((RandomAttributeVariable) luaObject).MaxBasic = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_MaxRelative(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MaxRelative on a nil value");
            }
            ((RandomAttributeVariable) luaObject).MaxRelative = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_MinAbsolute(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MinAbsolute on a nil value");
            }
            ((RandomAttributeVariable) luaObject).MinAbsolute = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_MinBasic(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MinBasic on a nil value");
            }
            ((RandomAttributeVariable) luaObject).MinBasic = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_MinRelative(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, @"attempt to index MinRelative on a nil value");
            }
            ((RandomAttributeVariable) luaObject).MinRelative = (float) LuaManager.GetNumber(L, 3);
            // Like the other setters, this one returns no values, and its stored value is what the
            // matching get_MinRelative pushes later.
            return 0;
        }
    }
}
