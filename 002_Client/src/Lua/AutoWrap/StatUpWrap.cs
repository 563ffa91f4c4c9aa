/*
 * Exposes Metadata.StatUp to Lua. RegisterLib receives a constructor, a class-type getter and a
 * string conversion callback, along with two fields. stat_type is read-only because its setter
 * slot is null, while stat_value can be both read and written. Every callback works on the Lua
 * stack behind L and returns the number of values it pushed. Each wrong-argument path raises a Lua
 * error whose text ends with the argument count. The library name is taken from
 * StringProtection.Decoder.Get rather than a literal.
 */
namespace Lua.AutoWrap
{
    public class StatUpWrap
    {
        public StatUpWrap()
        {
            RuntimeProtection.Loader.Init();
        }

        public static void Register(System.IntPtr L)
        {
            // The third entry maps a name from StringProtection.Decoder.Get to the __tostring
            // callback below.
            Lua.LuaMethod[] array1 = new Lua.LuaMethod[] { new Lua.LuaMethod(StringProtection.Decoder.Get(157220),
                                                             new LuaInterface.LuaCSFunction(New)), new
                                                             Lua.LuaMethod(StringProtection.Decoder.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)), new
                                                             Lua.LuaMethod(StringProtection.Decoder.Get(54038), new LuaInterface.LuaCSFunction(__tostring))
                                                             };
            // stat_type is given a null setter, so stat_value is the only field Lua can assign.
            Lua.LuaField[] array2 = new Lua.LuaField[] { new Lua.LuaField(StringProtection.Decoder.Get(732550),
                                                             new
                                                             LuaInterface.LuaCSFunction(get_stat_type), null), new
                                                             Lua.LuaField(StringProtection.Decoder.Get(732572), new LuaInterface.LuaCSFunction(get_stat_value), new
                                                             LuaInterface.LuaCSFunction(set_stat_value))};
            Lua.LuaManager.RegisterLib(L, StringProtection.Decoder.Get(732596), typeof(Metadata.StatUp), array1,
            array2,
            typeof(object));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // A StatUp is built only when the call has no arguments. Any other count, such as 1,
            // raises a Lua error ending in that number, "1".
            int int1 = LuaInterface.LuaDLL.lua_gettop(L);
            if (int1 == 0)
            {
                Metadata.StatUp statUp1 = new Metadata.StatUp();
                Lua.LuaManager.Push(L, statUp1);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L,
            StringProtection.Decoder.Get(732630) +
            int1);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]

        private static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Metadata.StatUp));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int __tostring(System.IntPtr L)
        {
            // Exactly one argument, the StatUp itself, is accepted. Its ToString result is pushed
            // back as a Lua string, giving one result.
            int int1 = LuaInterface.LuaDLL.lua_gettop(L);
            if (int1 == 1)
            {
                // If slot 1 holds a different .NET object, this cast throws InvalidCastException.
                Metadata.StatUp statUp1 = (Metadata.StatUp)Lua.LuaManager.GetNetObject(L, 1);
                string string1 = statUp1.ToString();
                LuaInterface.LuaDLL.lua_pushstring(L, string1);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L,
            StringProtection.Decoder.Get(732728) +
            int1);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_stat_type(System.IntPtr L)
        {
            // Slot 1 must hold the StatUp being read. If it is null, a Lua error is raised with a
            // message from StringProtection.Decoder.
            object obj1 = Lua.LuaManager.GetLuaObject(L, 1);
            if (object.ReferenceEquals(obj1, null))
            {
                LuaInterface.LuaDLL.luaL_error(L, "" + StringProtection.Decoder.Get(732840));
            }
            Metadata.StatUp statUp1 = (Metadata.StatUp)obj1;
            // Lua.LuaManager.Push is given stat_type as it is; this wrapper does no conversion.
            Lua.LuaManager.Push(L, statUp1.stat_type);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_stat_value(System.IntPtr L)
        {
            // Uses the same null check on slot 1 as the stat_type getter, but with its own error
            // message id.
            object obj1 = Lua.LuaManager.GetLuaObject(L, 1);
            if (object.ReferenceEquals(obj1, null))
            {
                LuaInterface.LuaDLL.luaL_error(L, "" + StringProtection.Decoder.Get(732922));
            }
            Metadata.StatUp statUp1 = (Metadata.StatUp)obj1;
            Lua.LuaManager.Push(L, statUp1.stat_value);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_stat_value(System.IntPtr L)
        {
            // Slot 1 is the StatUp to modify. A null there raises a Lua error before the cast.
            object obj1 = Lua.LuaManager.GetLuaObject(L, 1);
            if (object.ReferenceEquals(obj1, null))
            {
                LuaInterface.LuaDLL.luaL_error(L, "" + StringProtection.Decoder.Get(733006));
            }
            Metadata.StatUp statUp1 = (Metadata.StatUp)obj1;
            // The value in slot 3 is read with GetNumber and cast to Single before it is stored in
            // stat_value, and slot 2 is not read. No value is pushed, so the callback returns 0.
            statUp1.stat_value = (System.Single)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
