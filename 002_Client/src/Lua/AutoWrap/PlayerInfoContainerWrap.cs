/*
 * Exposes the client PlayerInfoContainer type to Lua scripts. Register hands a table of named
 * callbacks and one property getter to LuaManager.RegisterLib under Client.PlayerInfoContainer,
 * and from then on each Lua call lands in one of the static callbacks here. Each callback reads
 * its arguments from the Lua stack, with the container at index 1 for instance calls. It then
 * forwards to the matching C# member and returns how many values it pushed back.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Client;

    public class PlayerInfoContainerWrap
    {
        public PlayerInfoContainerWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // Each entry pairs the name Lua scripts call with its callback, so renaming a string
            // here changes the script-side API without any compile error.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(@"New", new LuaCSFunction(PlayerInfoContainerWrap.New)), new LuaMethod(@"GetClassType", new LuaCSFunction(PlayerInfoContainerWrap.GetClassType)), new LuaMethod(@"Add", new LuaCSFunction(PlayerInfoContainerWrap.Add)), new LuaMethod(@"CheckedItem", new LuaCSFunction(PlayerInfoContainerWrap.CheckedItem)), new LuaMethod(@"Clear", new LuaCSFunction(PlayerInfoContainerWrap.Clear)), new LuaMethod(@"CopyFrom", new LuaCSFunction(PlayerInfoContainerWrap.CopyFrom)) };
            // Count gets a getter and null for the setter, so no write callback is supplied to
            // Lua.
            LuaField[] fields = new LuaField[] { new LuaField(@"Count", new LuaCSFunction(PlayerInfoContainerWrap.get_Count), null) };
            LuaManager.RegisterLib(L, @"Client.PlayerInfoContainer", typeof(PlayerInfoContainer), methods, fields, typeof(object));
        }

        #region class member

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, and New accepts none. A call
            // such as Client.PlayerInfoContainer:New(), which passes the class table as self,
            // gives count 1 and raises the error below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                PlayerInfoContainer obj = new PlayerInfoContainer();
                LuaManager.Push(L, obj);
                return 1;
            }

            // The argument count is appended to the message, for example "... New 1", showing how
            // many values were actually passed.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoContainer.New " + count);
            return 0;
        }
        #endregion

        #region class method

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(PlayerInfoContainer));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Add(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Two slots are expected: the container at index 1 (self in a colon call) and the
            // PlayerInfo at index 2. Nothing is pushed back, hence 0 results.
            if (count == 2)
            {
                PlayerInfoContainer obj = (PlayerInfoContainer)LuaManager.GetNetObject(L, 1);
                PlayerInfo arg0 = (PlayerInfo)LuaManager.GetNetObject(L, 2);
                obj.Add(arg0);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoContainer.Add " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int CheckedItem(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerInfoContainer obj = (PlayerInfoContainer)LuaManager.GetNetObject(L, 1);
                // The Lua number in slot 2 is cast to int before the lookup, and the item returned
                // is pushed as the single result.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                PlayerInfo o = obj.CheckedItem(arg0);
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoContainer.CheckedItem " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                PlayerInfoContainer obj = (PlayerInfoContainer)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoContainer.Clear " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int CopyFrom(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerInfoContainer obj = (PlayerInfoContainer)LuaManager.GetNetObject(L, 1);
                // Both slots are cast directly to PlayerInfoContainer, so each must hold a wrapped
                // container object.
                PlayerInfoContainer arg0 = (PlayerInfoContainer)LuaManager.GetNetObject(L, 2);
                obj.CopyFrom(arg0);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoContainer.CopyFrom " + count);
            return 0;
        }
        #endregion

        #region register property

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_Count(IntPtr L)
        {
            // Property reads get the indexed object in slot 1, and a nil receiver is reported as a
            // Lua error before the cast.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
            }

            PlayerInfoContainer obj = (PlayerInfoContainer)o;
            LuaManager.Push(L, obj.Count);
            return 1;
        }
        #endregion
    }
}
