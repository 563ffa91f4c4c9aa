/*
 * Exposes Client.BornPointInfoConverter to Lua. Register passes a table of method callbacks and a
 * table of field getter/setter pairs to LuaManager.RegisterLib under the name
 * "Client.BornPointInfoConverter". Each callback receives the Lua state, reads its arguments off
 * the Lua stack by position, and converts them to the C# types the wrapped member takes. It
 * returns how many results it pushed back. Method callbacks choose a branch by argument count and
 * raise a Lua error for any other count, while field callbacks expect the wrapped object in slot
 * 1.
 */
using System;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds only static callbacks and its constructor does nothing, so each call works purely from
    /// the Lua state it is given.
    /// </summary>
    public class BornPointInfoConverterWrap
    {
        public BornPointInfoConverterWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // These strings are the names Lua scripts call, each paired with a static callback
            // below, so renaming one side without the other breaks that binding.
            var methods = new[]
            {
                new Lua.LuaMethod ("New", New),
                new Lua.LuaMethod ("GetClassType", GetClassType),
                new Lua.LuaMethod ("AddDropItemInfo", AddDropItemInfo),
                new Lua.LuaMethod ("Clone", Clone),
            };

            // Each field name pairs a getter with a setter, and Lua reads and writes of that name
            // are routed to the matching callbacks below.
            var fields = new[]
            {
                new Lua.LuaField  ("monsterTemplateId", get_monsterTemplateId, set_monsterTemplateId),
                new Lua.LuaField  ("dropItemInfo", get_dropItemInfo, set_dropItemInfo),
                new Lua.LuaField  ("money", get_money, set_money),
            };

            // The last argument, typeof(object), is given to RegisterLib as the base type for the
            // registered library.
            Lua.LuaManager.RegisterLib(L, "Client.BornPointInfoConverter", typeof(Client.BornPointInfoConverter), methods, fields, typeof(object));
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int New(IntPtr L)
        {
            // The argument count selects the constructor: 0 runs the parameterless one, and 3 runs
            // the one taking an id, a drop item collection and a money amount.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                Client.BornPointInfoConverter obj = new Client.BornPointInfoConverter();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 3)
            {
                // Arguments are read in order: slot 1 is cast to int, slot 2 to an ICollection of
                // DropItemInfoConverter (a non-null object of another type makes that cast throw),
                // and slot 3 to long.
                int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
                System.Collections.Generic.ICollection<Client.DropItemInfoConverter> arg1 = (System.Collections.Generic.ICollection<Client.DropItemInfoConverter>)Lua.LuaManager.GetNetObject(L, 2);
                long arg2 = (long)Lua.LuaManager.GetNumber(L, 3);
                Client.BornPointInfoConverter obj = new Client.BornPointInfoConverter(arg0, arg1, arg2);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            // Any other count raises a Lua error, and the count is appended with no separator, so
            // two arguments give a message ending in "New2".
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.BornPointInfoConverter.New" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.BornPointInfoConverter));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int AddDropItemInfo(IntPtr L)
        {
            // With colon-call syntax the target object sits in slot 1, so one real argument makes
            // a count of 2.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.BornPointInfoConverter obj = (Client.BornPointInfoConverter)Lua.LuaManager.GetNetObject(L, 1);
                Client.DropItemInfoConverter arg0 = (Client.DropItemInfoConverter)Lua.LuaManager.GetNetObject(L, 2);
                obj.AddDropItemInfo( arg0 );
                // Returns 0 because AddDropItemInfo produces no value to push.
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BornPointInfoConverter.AddDropItemInfo" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int Clone(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Only the target object is expected, and the object Clone returns is pushed as the
            // single result.
            if (count == 1)
            {
                Client.BornPointInfoConverter obj = (Client.BornPointInfoConverter)Lua.LuaManager.GetNetObject(L, 1);
                Client.BornPointInfoConverter o = obj.Clone( );
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BornPointInfoConverter.Clone" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int get_monsterTemplateId(IntPtr L)
        {
            // If the lookup of slot 1 yields null, a Lua error is raised before the cast, and
            // every getter and setter below follows the same pattern.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index monsterTemplateId on a nil value");
            }
            Client.BornPointInfoConverter obj = (Client.BornPointInfoConverter)o;
            Lua.LuaManager.Push(L, obj.monsterTemplateId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int set_monsterTemplateId(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index monsterTemplateId on a nil value");
            }
            Client.BornPointInfoConverter obj = (Client.BornPointInfoConverter)o;
            // The new value is read from slot 3 and slot 2 is skipped, which fits Lua assignment
            // passing the object, key and value in that order.
            obj.monsterTemplateId = (int)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int get_dropItemInfo(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index dropItemInfo on a nil value");
            }
            Client.BornPointInfoConverter obj = (Client.BornPointInfoConverter)o;
            // The list is pushed through the generic Push overload as an IEnumerable of
            // DropItemInfoConverter.
            Lua.LuaManager.Push<Client.DropItemInfoConverter>(L, (System.Collections.Generic.IEnumerable<Client.DropItemInfoConverter>)obj.dropItemInfo);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int set_dropItemInfo(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index dropItemInfo on a nil value");
            }
            Client.BornPointInfoConverter obj = (Client.BornPointInfoConverter)o;
            // Unlike the constructor, which accepts any ICollection, this cast requires a List, so
            // a non-null value of another collection type throws InvalidCastException.
            obj.dropItemInfo = (System.Collections.Generic.List<Client.DropItemInfoConverter>)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int get_money(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index money on a nil value");
            }
            Client.BornPointInfoConverter obj = (Client.BornPointInfoConverter)o;
            Lua.LuaManager.Push(L, obj.money);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int set_money(IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index money on a nil value");
            }
            Client.BornPointInfoConverter obj = (Client.BornPointInfoConverter)o;
            // Uses the same slot-3 rule as the other setters, and the number is cast to long to
            // match money.
            obj.money = (long)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
