/*
 * Makes PlayerInfoManager usable from Lua: construction, the static Instance, the PlayerIdList
 * property, player and pet lookups, host-player accessors and three events. Register passes the
 * method and field tables to LuaManager.RegisterLib under Client.PlayerInfoManager, after which
 * scripts reach these static callbacks. Event subscription works in pairs. An add_ callback wraps
 * a Lua function in a C# delegate, subscribes it and returns that delegate to the script. The
 * matching remove_ callback needs that same delegate object back to unsubscribe. The other
 * callbacks check the stack size, forward to the manager and push any result.
 */
namespace Lua.AutoWrap
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using Client;

    public class PlayerInfoManagerWrap
    {
        public PlayerInfoManagerWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // Events appear as add_ and remove_ methods, so a script subscribes with
            // mgr:add_OnPlayerInfoAdded(fn) and keeps the returned value for the matching remove_
            // call.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(@"New", new LuaCSFunction(PlayerInfoManagerWrap.New)), new LuaMethod(@"GetClassType", new LuaCSFunction(PlayerInfoManagerWrap.GetClassType)), new LuaMethod(@"add_OnPlayerInfoAdded", new LuaCSFunction(PlayerInfoManagerWrap.add_OnPlayerInfoAdded)), new LuaMethod(@"add_OnPlayerInfoChanged", new LuaCSFunction(PlayerInfoManagerWrap.add_OnPlayerInfoChanged)), new LuaMethod(@"add_OnPlayerInfoRemoved", new LuaCSFunction(PlayerInfoManagerWrap.add_OnPlayerInfoRemoved)), new LuaMethod(@"remove_OnPlayerInfoAdded", new LuaCSFunction(PlayerInfoManagerWrap.remove_OnPlayerInfoAdded)), new LuaMethod(@"remove_OnPlayerInfoChanged", new LuaCSFunction(PlayerInfoManagerWrap.remove_OnPlayerInfoChanged)), new LuaMethod(@"remove_OnPlayerInfoRemoved", new LuaCSFunction(PlayerInfoManagerWrap.remove_OnPlayerInfoRemoved)), new LuaMethod(@"AddPlayerInfo", new LuaCSFunction(PlayerInfoManagerWrap.AddPlayerInfo)), new LuaMethod(@"Clear", new LuaCSFunction(PlayerInfoManagerWrap.Clear)), new LuaMethod(@"GetHostPlayerInfo", new LuaCSFunction(PlayerInfoManagerWrap.GetHostPlayerInfo)), new LuaMethod(@"GetPetIds", new LuaCSFunction(PlayerInfoManagerWrap.GetPetIds)), new LuaMethod(@"GetPlayerInfo", new LuaCSFunction(PlayerInfoManagerWrap.GetPlayerInfo)), new LuaMethod(@"GetSinglePetInfo", new LuaCSFunction(PlayerInfoManagerWrap.GetSinglePetInfo)), new LuaMethod(@"RemovePlayerInfo", new LuaCSFunction(PlayerInfoManagerWrap.RemovePlayerInfo)), new LuaMethod(@"SetHostPlayerInfo", new LuaCSFunction(PlayerInfoManagerWrap.SetHostPlayerInfo)) };
            // Both fields get only a getter. Instance's getter never reads the stack, so it
            // behaves the same whether read from the class table or from an object.
            LuaField[] fields = new LuaField[] { new LuaField(@"Instance", new LuaCSFunction(PlayerInfoManagerWrap.get_Instance), null), new LuaField(@"PlayerIdList", new LuaCSFunction(PlayerInfoManagerWrap.get_PlayerIdList), null) };
            LuaManager.RegisterLib(L, @"Client.PlayerInfoManager", typeof(PlayerInfoManager), methods, fields, typeof(object));
        }

        #region class member

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // New takes no arguments, so any stack content, including a self table from colon
            // syntax, fails the count check.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                PlayerInfoManager obj = new PlayerInfoManager();
                LuaManager.Push(L, obj);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.New " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            LuaManager.Push(L, PlayerInfoManager.Instance);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PlayerIdList(IntPtr L)
        {
            // The receiver in slot 1 is checked for nil so that reading PlayerIdList on nil
            // reports a Lua error instead of reaching the cast.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PlayerIdList on a nil value");
            }

            PlayerInfoManager obj = (PlayerInfoManager)o;
            // The generic Push<long> overload is named explicitly, so the id collection is pushed
            // with long as its element type.
            LuaManager.Push<long>(L, obj.PlayerIdList);
            return 1;
        }
        #endregion

        #region class method

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(PlayerInfoManager));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int add_OnPlayerInfoAdded(IntPtr L)
        {
            // There is no argument-count check here. Slot 1 must hold the manager and slot 2 the
            // Lua function, and only GetFunction's result is tested for null below.
            PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
            LuaFunction func = LuaManager.GetFunction(L, 2);
            Action<PlayerInfoManager, PlayerInfo> arg0 = null;

            if (func != null)
            {
                // The closure captures the LuaFunction and forwards both event arguments, the
                // manager and the PlayerInfo, on every raise. Each call builds a new closure, so
                // subscribing the same Lua function twice gives two distinct delegates that both
                // fire.
                arg0 = (param0, param1) => { func.CallAction(param0, param1); };
            }

            obj.OnPlayerInfoAdded += arg0;
            // The delegate is returned to Lua because it is the handle remove_OnPlayerInfoAdded
            // needs. When func was nil, this pushes null.
            LuaManager.Push(L, arg0);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int add_OnPlayerInfoChanged(IntPtr L)
        {
            PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
            LuaFunction func = LuaManager.GetFunction(L, 2);
            Action<PlayerInfoManager, PlayerInfo> arg0 = null;

            if (func != null)
            {
                arg0 = (param0, param1) => { func.CallAction(param0, param1); };
            }

            obj.OnPlayerInfoChanged += arg0;
            LuaManager.Push(L, arg0);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int add_OnPlayerInfoRemoved(IntPtr L)
        {
            PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
            LuaFunction func = LuaManager.GetFunction(L, 2);
            Action<PlayerInfoManager, long> arg0 = null;

            if (func != null)
            {
                // This event passes the player's id as a long rather than a PlayerInfo, so the Lua
                // handler receives the manager and the id.
                arg0 = (param0, param1) => { func.CallAction(param0, param1); };
            }

            obj.OnPlayerInfoRemoved += arg0;
            LuaManager.Push(L, arg0);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int remove_OnPlayerInfoAdded(IntPtr L)
        {
            PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
            // Slot 2 must be the exact delegate pushed by add_OnPlayerInfoAdded. A delegate from a
            // second add_ call with the same Lua function is a different closure instance and will
            // not remove this one.
            Action<PlayerInfoManager, PlayerInfo> arg0 = (Action<PlayerInfoManager, PlayerInfo>)LuaManager.GetNetObject(L, 2);
            obj.OnPlayerInfoAdded -= arg0;
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int remove_OnPlayerInfoChanged(IntPtr L)
        {
            PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
            Action<PlayerInfoManager, PlayerInfo> arg0 = (Action<PlayerInfoManager, PlayerInfo>)LuaManager.GetNetObject(L, 2);
            obj.OnPlayerInfoChanged -= arg0;
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int remove_OnPlayerInfoRemoved(IntPtr L)
        {
            PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
            // This follows the same contract as the other remove_ callbacks, using the
            // Action<PlayerInfoManager, long> type that add_OnPlayerInfoRemoved created.
            Action<PlayerInfoManager, long> arg0 = (Action<PlayerInfoManager, long>)LuaManager.GetNetObject(L, 2);
            obj.OnPlayerInfoRemoved -= arg0;
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AddPlayerInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Three slots are expected: the manager, the player id in slot 2 read as a number and
            // cast to long, and the PlayerInfo in slot 3. Whatever AddPlayerInfo returns is
            // pushed.
            if (count == 3)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                long arg0 = (long)LuaManager.GetNumber(L, 2);
                PlayerInfo arg1 = (PlayerInfo)LuaManager.GetNetObject(L, 3);
                PlayerInfo o = obj.AddPlayerInfo(arg0, arg1);
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.AddPlayerInfo " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.Clear " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetHostPlayerInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                // Only the receiver is needed, and the HostPlayerInfo result is pushed as the
                // single return value.
                HostPlayerInfo o = obj.GetHostPlayerInfo();
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.GetHostPlayerInfo " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetPetIds(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The flag is optional. With two slots false is forwarded, and with three the boolean
            // is read from slot 3, so mgr:GetPetIds(c) behaves like mgr:GetPetIds(c, false).
            if (count == 2)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                // The number is cast straight to PetCareerEnum. A C# enum cast does not check that
                // the value names a defined member, so an unlisted number passes through
                // unchanged.
                PetCareerEnum arg0 = (PetCareerEnum)LuaManager.GetNumber(L, 2);
                List<int> o = obj.GetPetIds(arg0, false);
                LuaManager.Push(L, o);
                return 1;
            }
            else if (count == 3)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                PetCareerEnum arg0 = (PetCareerEnum)LuaManager.GetNumber(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                List<int> o = obj.GetPetIds(arg0, arg1);
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.GetPetIds " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetPlayerInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                // The id arrives as a Lua number and is cast to long, and the PlayerInfo returned
                // is pushed as the single result.
                long arg0 = (long)LuaManager.GetNumber(L, 2);
                PlayerInfo o = obj.GetPlayerInfo(arg0);
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.GetPlayerInfo " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSinglePetInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                // Unlike player ids, the pet id is cast to int before the lookup.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                SinglePetInfo o = obj.GetSinglePetInfo(arg0);
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.GetSinglePetInfo " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int RemovePlayerInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                long arg0 = (long)LuaManager.GetNumber(L, 2);
                bool o = obj.RemovePlayerInfo(arg0);
                // The bool result goes through lua_pushboolean, so scripts get a plain Lua boolean
                // rather than a wrapped object.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.RemovePlayerInfo " + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetHostPlayerInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerInfoManager obj = (PlayerInfoManager)LuaManager.GetNetObject(L, 1);
                // Slot 2 is cast to HostPlayerInfo, so it must hold that wrapped type, and nothing
                // is returned to Lua.
                HostPlayerInfo arg0 = (HostPlayerInfo)LuaManager.GetNetObject(L, 2);
                obj.SetHostPlayerInfo(arg0);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerInfoManager.SetHostPlayerInfo " + count);
            return 0;
        }
        #endregion
    }
}
