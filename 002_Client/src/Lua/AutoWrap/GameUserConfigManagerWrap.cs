/*
 * Exposes the GameUserConfigManager singleton to Lua by registering a table of static callbacks
 * under the manager's full type name. Each callback checks how many arguments are on the Lua
 * stack, converts them to .NET values, calls the matching manager method and pushes any result
 * back. It returns the number of values it pushed. The load and save callbacks choose among int,
 * float and string overloads by testing argument types in that order, so the first test that
 * passes decides which overload runs. Scripts reach the manager only through the Instance field,
 * because New always raises an error.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Client.UserConfig;

    /// <summary>
    /// Holds no state: the constructor is empty and every callback Lua uses is static.
    /// </summary>
    public class GameUserConfigManagerWrap
    {
        public GameUserConfigManagerWrap()
        {
        }

        /// <summary>
        /// Binds the script-visible method names and the Instance field to the callbacks below for
        /// the given Lua state, so scripts can use the type only after this has run.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The string in each entry is the name scripts call. Renaming a string changes the
            // Lua-facing API even though the C# method keeps its name.
            LuaMethod[] regs = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(GameUserConfigManagerWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(GameUserConfigManagerWrap.GetClassType)), new LuaMethod("LoadRoleValue", new LuaCSFunction(GameUserConfigManagerWrap.LoadRoleValue)), new LuaMethod("LoadValue", new LuaCSFunction(GameUserConfigManagerWrap.LoadValue)), new LuaMethod("SaveIfChanged", new LuaCSFunction(GameUserConfigManagerWrap.SaveIfChanged)), new LuaMethod("SaveRoleValue", new LuaCSFunction(GameUserConfigManagerWrap.SaveRoleValue)), new LuaMethod("SaveValue", new LuaCSFunction(GameUserConfigManagerWrap.SaveValue)), new LuaMethod("Tick", new LuaCSFunction(GameUserConfigManagerWrap.Tick)) };
            // Instance is the only field and is given both a getter and a setter, so scripts can
            // read the singleton and also replace it.
            LuaField[] fields = new LuaField[] { new LuaField("Instance", new LuaCSFunction(GameUserConfigManagerWrap.get_Instance), new LuaCSFunction(GameUserConfigManagerWrap.set_Instance)) };
            // Registered with object as the base type, so no base wrapper is layered under these
            // members.
            Lua.LuaManager.RegisterLib(L, "Client.UserConfig.GameUserConfigManager", typeof(GameUserConfigManager), regs, fields, typeof(object));
        }

        /// <summary>
        /// Pushes the current static Instance, whatever C# code or the setter last stored, and
        /// returns 1 because one value goes back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            Lua.LuaManager.Push(L, GameUserConfigManager.Instance);
            return 1;
        }

        /// <summary>
        /// Pushes the System.Type itself, so scripts can pass or compare the type rather than an
        /// instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(GameUserConfigManager));
            return 1;
        }

        /// <summary>
        /// Expects three stack slots: the manager at 1, as in a colon call mgr:LoadRoleValue(key,
        /// def), the key at 2 and the default at 3. The int check runs before the float check, and
        /// any other three-argument call falls through to the string overload, so swapping the
        /// branches would change which overload a numeric default reaches.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int LoadRoleValue(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && Lua.LuaManager.CheckTypes(L, 1, typeof(GameUserConfigManager), typeof(string), typeof(int)))
            {
                GameUserConfigManager netObject = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string key = Lua.LuaManager.GetString(L, 2);
                // The cast to int drops any fractional part toward zero, and the int result is
                // widened back to a Lua number when pushed.
                int def = (int) Lua.LuaManager.GetNumber(L, 3);
                int num5 = netObject.LoadRoleValue(key, def);
                LuaDLL.lua_pushnumber(L, num5);
                return 1;
            }
            if ((num == 3) && Lua.LuaManager.CheckTypes(L, 1, typeof(GameUserConfigManager), typeof(string), typeof(float)))
            {
                GameUserConfigManager manager2 = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string str2 = Lua.LuaManager.GetString(L, 2);
                float num6 = (float) Lua.LuaManager.GetNumber(L, 3);
                float num7 = manager2.LoadRoleValue(str2, num6);
                LuaDLL.lua_pushnumber(L, (double) num7);
                return 1;
            }
            // Reached with three arguments when neither numeric check passed. Slot 3 is then read
            // as a string whatever its Lua type.
            if (num == 3)
            {
                GameUserConfigManager manager3 = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string str3 = Lua.LuaManager.GetString(L, 2);
                string def = Lua.LuaManager.GetString(L, 3);
                string str5 = manager3.LoadRoleValue(str3, def);
                LuaDLL.lua_pushstring(L, str5);
                return 1;
            }
            // Any count other than three ends here; the count is appended directly after the
            // method name in the message.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UserConfig.GameUserConfigManager.LoadRoleValue" + num);
            return 0;
        }

        /// <summary>
        /// Uses the same three-way dispatch as LoadRoleValue but forwards to LoadValue. The type of
        /// the default chosen by the int, float, string order also decides whether the script gets
        /// back an int, a float or a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int LoadValue(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && Lua.LuaManager.CheckTypes(L, 1, typeof(GameUserConfigManager), typeof(string), typeof(int)))
            {
                GameUserConfigManager netObject = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string key = Lua.LuaManager.GetString(L, 2);
                int def = (int) Lua.LuaManager.GetNumber(L, 3);
                int num5 = netObject.LoadValue(key, def);
                LuaDLL.lua_pushnumber(L, num5);
                return 1;
            }
            if ((num == 3) && Lua.LuaManager.CheckTypes(L, 1, typeof(GameUserConfigManager), typeof(string), typeof(float)))
            {
                GameUserConfigManager manager2 = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string str2 = Lua.LuaManager.GetString(L, 2);
                float num6 = (float) Lua.LuaManager.GetNumber(L, 3);
                float num7 = manager2.LoadValue(str2, num6);
                LuaDLL.lua_pushnumber(L, (double) num7);
                return 1;
            }
            if (num == 3)
            {
                GameUserConfigManager manager3 = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string str3 = Lua.LuaManager.GetString(L, 2);
                string def = Lua.LuaManager.GetString(L, 3);
                string str5 = manager3.LoadValue(str3, def);
                LuaDLL.lua_pushstring(L, str5);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UserConfig.GameUserConfigManager.LoadValue" + num);
            return 0;
        }

        /// <summary>
        /// Always raises an error, which leaves Instance as the only way scripts obtain a manager.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            LuaDLL.luaL_error(L, "Client.UserConfig.GameUserConfigManager class does not have a constructor function");
            return 0;
        }

        /// <summary>
        /// Takes only the manager at slot 1 and returns 0, because nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SaveIfChanged(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                GameUserConfigManager netObject = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                netObject.SaveIfChanged();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UserConfig.GameUserConfigManager.SaveIfChanged" + num);
            return 0;
        }

        /// <summary>
        /// Mirrors LoadRoleValue's dispatch: the value at slot 3 selects the int, float or string
        /// overload in that order. It pushes nothing and returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SaveRoleValue(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && Lua.LuaManager.CheckTypes(L, 1, typeof(GameUserConfigManager), typeof(string), typeof(int)))
            {
                GameUserConfigManager netObject = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string key = Lua.LuaManager.GetString(L, 2);
                int value = (int) Lua.LuaManager.GetNumber(L, 3);
                netObject.SaveRoleValue(key, value);
                return 0;
            }
            if ((num == 3) && Lua.LuaManager.CheckTypes(L, 1, typeof(GameUserConfigManager), typeof(string), typeof(float)))
            {
                GameUserConfigManager manager3 = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string str2 = Lua.LuaManager.GetString(L, 2);
                float num5 = (float) Lua.LuaManager.GetNumber(L, 3);
                manager3.SaveRoleValue(str2, num5);
                return 0;
            }
            // Fallback for three arguments that matched neither numeric check; the value is stored
            // through the string overload.
            if (num == 3)
            {
                GameUserConfigManager manager4 = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string str3 = Lua.LuaManager.GetString(L, 2);
                string str4 = Lua.LuaManager.GetString(L, 3);
                manager4.SaveRoleValue(str3, str4);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UserConfig.GameUserConfigManager.SaveRoleValue" + num);
            return 0;
        }

        /// <summary>
        /// Same dispatch as SaveRoleValue, forwarding to SaveValue. Each branch returns 0 since a
        /// save yields no result to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SaveValue(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && Lua.LuaManager.CheckTypes(L, 1, typeof(GameUserConfigManager), typeof(string), typeof(int)))
            {
                GameUserConfigManager netObject = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string key = Lua.LuaManager.GetString(L, 2);
                int value = (int) Lua.LuaManager.GetNumber(L, 3);
                netObject.SaveValue(key, value);
                return 0;
            }
            if ((num == 3) && Lua.LuaManager.CheckTypes(L, 1, typeof(GameUserConfigManager), typeof(string), typeof(float)))
            {
                GameUserConfigManager manager3 = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string str2 = Lua.LuaManager.GetString(L, 2);
                float num5 = (float) Lua.LuaManager.GetNumber(L, 3);
                manager3.SaveValue(str2, num5);
                return 0;
            }
            if (num == 3)
            {
                GameUserConfigManager manager4 = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                string str3 = Lua.LuaManager.GetString(L, 2);
                string str4 = Lua.LuaManager.GetString(L, 3);
                manager4.SaveValue(str3, str4);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UserConfig.GameUserConfigManager.SaveValue" + num);
            return 0;
        }

        /// <summary>
        /// Reads the new value from slot 3, the place it holds in a (table, key, value) assignment,
        /// and ignores slots 1 and 2. No count or type check is made before the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Instance(IntPtr L)
        {
            GameUserConfigManager.Instance = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Needs exactly the manager and a time step, as in mgr:Tick(0.016). The step is narrowed
        /// to float before the call, and nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Tick(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                GameUserConfigManager netObject = (GameUserConfigManager) Lua.LuaManager.GetNetObject(L, 1);
                float deltaTime = (float) Lua.LuaManager.GetNumber(L, 2);
                netObject.Tick(deltaTime);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UserConfig.GameUserConfigManager.Tick" + num);
            return 0;
        }
    }
}
