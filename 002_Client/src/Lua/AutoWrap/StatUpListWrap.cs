/*
 * Exposes Client.StatUpList to Lua under the name "Client.StatUpList". Register hands two static
 * callbacks and one field accessor pair to Lua.LuaManager.RegisterLib, with typeof(object) as the
 * base type. Each callback reads its arguments from the Lua stack behind L and returns how many
 * results it pushed. From Lua, a list can be built empty or from an existing List of
 * Metadata.StatUp, asked for its class type, and have its tables member read or assigned.
 */
namespace Lua.AutoWrap
{
    public class StatUpListWrap
    {
        public StatUpListWrap()
        {
            RuntimeProtection.Loader.Init();
        }

        public static void Register(System.IntPtr L)
        {
            // The method names come from StringProtection.Decoder.Get. The same two ids label New
            // and GetClassType in the other wrappers in this namespace.
            Lua.LuaMethod[] array1 = new Lua.LuaMethod[] { new Lua.LuaMethod(StringProtection.Decoder.Get(157220),
                                                             new LuaInterface.LuaCSFunction(New)), new
                                                             Lua.LuaMethod(StringProtection.Decoder.Get(157230), new LuaInterface.LuaCSFunction(GetClassType))};
            // The one field entry has both a getter and a setter, so Lua can read tables and also
            // assign it.
            Lua.LuaField[] array2 = new Lua.LuaField[] { new Lua.LuaField(StringProtection.Decoder.Get(732276),
                                                             new
                                                             LuaInterface.LuaCSFunction(get_tables), new
                                                             LuaInterface.LuaCSFunction(set_tables))};
            Lua.LuaManager.RegisterLib(L, "Client.StatUpList", typeof(Client.StatUpList), array1, array2,
            typeof(object));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // The argument count picks the constructor. With 0 arguments the parameterless one
            // runs, and with 1 argument stack slot 1 is passed as a List of StatUp. Any other
            // count, say 2, raises a Lua error whose text ends in that count, "2".
            int int1 = LuaInterface.LuaDLL.lua_gettop(L);
            if (int1 == 0)
            {
                Client.StatUpList statUpList1 = new Client.StatUpList();
                Lua.LuaManager.Push(L, statUpList1);
                return 1;
            }
            if (int1 == 1)
            {
                // If slot 1 holds some other .NET object, this cast throws InvalidCastException.
                // If it holds null, null reaches the constructor.
                System.Collections.Generic.List<Metadata.StatUp> list =
                (System.Collections.Generic.List<Metadata.StatUp>)Lua.LuaManager.GetNetObject(L, 1);
                Client.StatUpList statUpList2 = new Client.StatUpList(list);
                Lua.LuaManager.Push(L, statUpList2);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L,
            StringProtection.Decoder.Get(732292) +
            int1);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]

        private static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.StatUpList));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_tables(System.IntPtr L)
        {
            // Slot 1 holds the StatUpList whose field is read. If it is null, a Lua error is
            // raised before the cast.
            object obj1 = Lua.LuaManager.GetLuaObject(L, 1);
            if (object.ReferenceEquals(obj1, null))
            {
                LuaInterface.LuaDLL.luaL_error(L, "" + StringProtection.Decoder.Get(732398));
            }
            Client.StatUpList statUpList1 = (Client.StatUpList)obj1;
            Lua.LuaManager.Push<Client.TableTypeValue>(L, statUpList1.tables);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_tables(System.IntPtr L)
        {
            object obj1 = Lua.LuaManager.GetLuaObject(L, 1);
            if (object.ReferenceEquals(obj1, null))
            {
                LuaInterface.LuaDLL.luaL_error(L, "" + StringProtection.Decoder.Get(732474));
            }
            Client.StatUpList statUpList1 = (Client.StatUpList)obj1;
            // The new value is read from slot 3, and slot 2 is not read. It is cast to a List of
            // TableTypeValue, and returning 0 means no results are pushed.
            statUpList1.tables =
            (System.Collections.Generic.List<Client.TableTypeValue>)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
