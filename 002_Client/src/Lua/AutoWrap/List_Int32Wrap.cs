/*
 * Exposes the .NET List<int> type to Lua scripts. Register builds a table of named LuaMethod
 * entries and a table of LuaField accessors that point at the static callbacks below, then passes
 * both to LuaManager.RegisterLib together with typeof(List<int>). Every callback receives the Lua
 * state pointer, reads its arguments from stack slots, calls the matching List<int> member and
 * returns how many values it pushed back. For instance calls the list sits in slot 1, and most
 * callbacks choose an overload by the argument count from lua_gettop, raising a Lua error through
 * luaL_error on counts they do not handle. Lua functions given as predicates, actions or
 * comparisons are wrapped in .NET delegates that call back into Lua once per element.
 */
namespace Lua.AutoWrap
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;

    /// <summary>
    /// Has no fields and keeps no state between calls; everything it does lives in static callbacks
    /// that reach Lua only through Register.
    /// </summary>
    public class List_Int32Wrap
    {
        public List_Int32Wrap()
        {
        }

        /// <summary>
        /// Must run against a live Lua state before any script can reach these callbacks. A
        /// callback that is not listed in regs or fields is never handed to RegisterLib, so a new
        /// wrapper method also needs an entry here.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Pairs each callback with the name returned by AiVF0Wc6T for its numeric key; the
            // callback, not the key, decides which List<int> member is called.
            LuaMethod[] regs = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(List_Int32Wrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(List_Int32Wrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478776), new LuaCSFunction(List_Int32Wrap.set_Item)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(158564), new LuaCSFunction(List_Int32Wrap.get_Item)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339408), new LuaCSFunction(List_Int32Wrap.Add)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478796), new LuaCSFunction(List_Int32Wrap.AddRange)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478816), new LuaCSFunction(List_Int32Wrap.AsReadOnly)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478840), new LuaCSFunction(List_Int32Wrap.BinarySearch)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(57140), new LuaCSFunction(List_Int32Wrap.Clear)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(224338), new LuaCSFunction(List_Int32Wrap.Contains)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478868), new LuaCSFunction(List_Int32Wrap.CopyTo)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478884), new LuaCSFunction(List_Int32Wrap.Exists)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(395804), new LuaCSFunction(List_Int32Wrap.Find)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478900), new LuaCSFunction(List_Int32Wrap.FindAll)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478918), new LuaCSFunction(List_Int32Wrap.FindIndex)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478940), new LuaCSFunction(List_Int32Wrap.FindLast)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478960), new LuaCSFunction(List_Int32Wrap.FindLastIndex)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(478990), new LuaCSFunction(List_Int32Wrap.ForEach)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(160558), new LuaCSFunction(List_Int32Wrap.GetEnumerator)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479008), new LuaCSFunction(List_Int32Wrap.GetRange)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479028), new LuaCSFunction(List_Int32Wrap.IndexOf)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479046), new LuaCSFunction(List_Int32Wrap.Insert)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479062), new LuaCSFunction(List_Int32Wrap.InsertRange)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479088), new LuaCSFunction(List_Int32Wrap.LastIndexOf)), 
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479114), new LuaCSFunction(List_Int32Wrap.Remove)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479130), new LuaCSFunction(List_Int32Wrap.RemoveAll)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479152), new LuaCSFunction(List_Int32Wrap.RemoveAt)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479172), new LuaCSFunction(List_Int32Wrap.RemoveRange)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479198), new LuaCSFunction(List_Int32Wrap.Reverse)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(339418), new LuaCSFunction(List_Int32Wrap.Sort)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479216), new LuaCSFunction(List_Int32Wrap.ToArray)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479234), new LuaCSFunction(List_Int32Wrap.TrimExcess)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479258), new LuaCSFunction(List_Int32Wrap.TrueForAll)) };
            // Capacity gets both a getter and a setter callback, while Count is given null in the
            // setter position, so this registration supplies no way to write Count.
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479282), new LuaCSFunction(List_Int32Wrap.get_Capacity), new LuaCSFunction(List_Int32Wrap.set_Capacity)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(377756), new LuaCSFunction(List_Int32Wrap.get_Count), null) };
            // Passes the List<int> type, both tables and typeof(object) as the final argument; the
            // type argument is the same one GetClassType later pushes.
            LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479302), typeof(List<int>), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                List<int> o = new List<int>();
                LuaManager.Push(L, o);
                return 1;
            }
            // The int type test has to come before the plain one-argument branch; without it a
            // number would go to the enumerable branch and fail the cast there.
            if ((count == 1) && LuaManager.CheckTypes(L, 1, typeof(int)))
            {
                int capacity = (int) LuaManager.GetNumber(L, 1);
                List<int> o = new List<int>(capacity);
                LuaManager.Push(L, o);
                return 1;
            }
            if (count == 1)
            {
                // If slot 1 holds something that is not an IEnumerable<int>, this cast throws
                // InvalidCastException. If GetNetObject returns null, the List constructor throws
                // ArgumentNullException.
                IEnumerable<int> enumerable = (IEnumerable<int>) LuaManager.GetNetObject(L, 1);
                List<int> o = new List<int>(enumerable);
                LuaManager.Push(L, o);
                return 1;
            }
            // Reached with two or more arguments, or with one argument that failed both checks
            // above. The count is appended to the error text.
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479382), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object itself, so a script can get the .NET type without
            // needing an instance.
            LuaManager.Push(L, typeof(List<int>));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Item(IntPtr L)
        {
            List<int> l = LuaManager.GetList_Int32(L, 1);
            int index = (int) LuaManager.GetNumber(L, 2);
            int o = (int) LuaManager.GetNumber(L, 3);
            l[index] = o;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Item(IntPtr L)
        {
            List<int> l = LuaManager.GetList_Int32(L, 1);
            int index = (int) LuaManager.GetNumber(L, 2);
            int num = l[index];
            LuaDLL.lua_pushnumber(L, num);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Add(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                l.Add(item);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479480), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AddRange(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                IEnumerable<int> enumerable = (IEnumerable<int>) LuaManager.GetNetObject(L, 2);
                l.AddRange(enumerable);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479578), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AsReadOnly(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                ICollection<int> collection = l.AsReadOnly();
                LuaManager.Push(L, collection);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479686), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int BinarySearch(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                int num2 = l.BinarySearch(item);
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                IComparer<int> comparer = (IComparer<int>) LuaManager.GetNetObject(L, 3);
                int num3 = l.BinarySearch(item, comparer);
                LuaDLL.lua_pushnumber(L, num3);
                return 1;
            }
            // In the five-argument form the arguments are the start index, the element count, the
            // item and then the comparer, matching the List.BinarySearch(index, count, item,
            // comparer) overload. Only the range from index to index+count-1 is searched.
            if (num == 5)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                int count = (int) LuaManager.GetNumber(L, 3);
                int item = (int) LuaManager.GetNumber(L, 4);
                IComparer<int> comparer = (IComparer<int>) LuaManager.GetNetObject(L, 5);
                int num4 = l.BinarySearch(index, count, item, comparer);
                LuaDLL.lua_pushnumber(L, num4);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479798), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Clear(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                l.Clear();
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(479914), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Contains(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                bool flag = l.Contains(item);
                LuaDLL.lua_pushboolean(L, flag);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480016), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CopyTo(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int[] array = (int[]) LuaManager.GetNetObject(L, 2);
                l.CopyTo(array);
                return 0;
            }
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int[] array = (int[]) LuaManager.GetNetObject(L, 2);
                int arrayIndex = (int) LuaManager.GetNumber(L, 3);
                l.CopyTo(array, arrayIndex);
                return 0;
            }
            if (num == 5)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                int[] array = (int[]) LuaManager.GetNetObject(L, 3);
                int arrayIndex = (int) LuaManager.GetNumber(L, 4);
                int count = (int) LuaManager.GetNumber(L, 5);
                l.CopyTo(index, array, arrayIndex, count);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480124), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Exists(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                bool flag = l.Exists(arg2 == null ? null : new Predicate<int>(p0 => arg2.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushboolean(L, flag);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480228), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Find(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                int num2 = l.Find(arg2 == null ? null : new Predicate<int>(p0 => arg2.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480332), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int FindAll(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                List<int> o = l.FindAll(arg2 == null ? null : new Predicate<int>(p0 => arg2.CallFunc(p0).GetBoolean(false)));
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480432), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int FindIndex(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                int num2 = l.FindIndex(arg2 == null ? null : new Predicate<int>(p0 => arg2.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int startIndex = (int) LuaManager.GetNumber(L, 2);
                LuaFunction arg3 = LuaManager.GetFunction(L, 3);
                int num3 = l.FindIndex(startIndex, arg3 == null ? null : new Predicate<int>(p0 => arg3.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num3);
                return 1;
            }
            if (num == 4)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int startIndex = (int) LuaManager.GetNumber(L, 2);
                int count = (int) LuaManager.GetNumber(L, 3);
                LuaFunction arg4 = LuaManager.GetFunction(L, 4);
                int num4 = l.FindIndex(startIndex, count, arg4 == null ? null : new Predicate<int>(p0 => arg4.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num4);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480538), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int FindLast(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                int num2 = l.FindLast(arg2 == null ? null : new Predicate<int>(p0 => arg2.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480648), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int FindLastIndex(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                int num2 = l.FindLastIndex(arg2 == null ? null : new Predicate<int>(p0 => arg2.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int startIndex = (int) LuaManager.GetNumber(L, 2);
                LuaFunction arg3 = LuaManager.GetFunction(L, 3);
                int num3 = l.FindLastIndex(startIndex, arg3 == null ? null : new Predicate<int>(p0 => arg3.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num3);
                return 1;
            }
            if (num == 4)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int startIndex = (int) LuaManager.GetNumber(L, 2);
                int count = (int) LuaManager.GetNumber(L, 3);
                LuaFunction arg4 = LuaManager.GetFunction(L, 4);
                int num4 = l.FindLastIndex(startIndex, count, arg4 == null ? null : new Predicate<int>(p0 => arg4.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num4);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480756), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ForEach(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                l.ForEach(arg2 == null ? null : new Action<int>(p0 => arg2.CallAction(p0)));
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480874), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetEnumerator(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                List<int>.Enumerator enumerator = l.GetEnumerator();
                LuaManager.Push(L, enumerator);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(480980), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetRange(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                int count = (int) LuaManager.GetNumber(L, 3);
                List<int> o = l.GetRange(index, count);
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481098), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IndexOf(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                int num2 = l.IndexOf(item);
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                int index = (int) LuaManager.GetNumber(L, 3);
                int num3 = l.IndexOf(item, index);
                LuaDLL.lua_pushnumber(L, num3);
                return 1;
            }
            if (num == 4)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                int index = (int) LuaManager.GetNumber(L, 3);
                int count = (int) LuaManager.GetNumber(L, 4);
                int num4 = l.IndexOf(item, index, count);
                LuaDLL.lua_pushnumber(L, num4);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481206), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Insert(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                int item = (int) LuaManager.GetNumber(L, 3);
                l.Insert(index, item);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481312), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int InsertRange(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                IEnumerable<int> enumerable = (IEnumerable<int>) LuaManager.GetNetObject(L, 3);
                l.InsertRange(index, enumerable);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481416), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int LastIndexOf(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                int num2 = l.LastIndexOf(item);
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                int index = (int) LuaManager.GetNumber(L, 3);
                int num3 = l.LastIndexOf(item, index);
                LuaDLL.lua_pushnumber(L, num3);
                return 1;
            }
            if (num == 4)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                int index = (int) LuaManager.GetNumber(L, 3);
                int count = (int) LuaManager.GetNumber(L, 4);
                int num4 = l.LastIndexOf(item, index, count);
                LuaDLL.lua_pushnumber(L, num4);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481530), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Remove(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int item = (int) LuaManager.GetNumber(L, 2);
                bool flag = l.Remove(item);
                LuaDLL.lua_pushboolean(L, flag);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481644), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RemoveAll(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                int num2 = l.RemoveAll(arg2 == null ? null : new Predicate<int>(p0 => arg2.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481748), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RemoveAt(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                l.RemoveAt(index);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481858), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RemoveRange(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                int count = (int) LuaManager.GetNumber(L, 3);
                l.RemoveRange(index, count);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(481966), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Reverse(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                l.Reverse();
                return 0;
            }
            if (num == 3)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                int count = (int) LuaManager.GetNumber(L, 3);
                l.Reverse(index, count);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482080), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Sort(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                l.Sort();
                return 0;
            }
            // CheckTypes begins at slot 1, so it tests the list and the Lua function together.
            // This test has to come before the IComparer branch, or a Lua function would be cast
            // to IComparer<int> and fail.
            if ((num == 2) && LuaManager.CheckTypes(L, 1, typeof(List<int>), typeof(LuaFunction)))
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                // The Lua comparison is read with GetInt32(0) and must return a negative, zero or
                // positive number, for example a - b for ascending order. It has to be consistent,
                // or List.Sort may throw InvalidOperationException or produce an order that is not
                // meaningful.
                l.Sort(arg2 == null ? null : new Comparison<int>((p0, p1) => arg2.CallFunc(p0, p1).GetInt32(0)));
                return 0;
            }
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                IComparer<int> comparer = (IComparer<int>) LuaManager.GetNetObject(L, 2);
                l.Sort(comparer);
                return 0;
            }
            if (num == 4)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int index = (int) LuaManager.GetNumber(L, 2);
                int count = (int) LuaManager.GetNumber(L, 3);
                IComparer<int> comparer = (IComparer<int>) LuaManager.GetNetObject(L, 4);
                l.Sort(index, count, comparer);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482186), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ToArray(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                int[] o = l.ToArray();
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482286), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int TrimExcess(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                l.TrimExcess();
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482392), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int TrueForAll(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                List<int> l = LuaManager.GetList_Int32(L, 1);
                LuaFunction arg2 = LuaManager.GetFunction(L, 2);
                bool flag = l.TrueForAll(arg2 == null ? null : new Predicate<int>(p0 => arg2.CallFunc(p0).GetBoolean(false)));
                LuaDLL.lua_pushboolean(L, flag);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482504), num));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Capacity(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482616));
            }
            List<int> l = (List<int>) luaObject;
            LuaManager.Push(L, l.Capacity);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Capacity(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482696));
            }
            List<int> l = (List<int>) luaObject;
            l.Capacity = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Count(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(482776));
            }
            List<int> l = (List<int>) luaObject;
            LuaManager.Push(L, l.Count);
            return 1;
        }
    }
}
