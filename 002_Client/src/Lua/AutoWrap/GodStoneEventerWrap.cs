/*
 * Lets Lua scripts fire GodStoneEventer's static notifications. Each callback checks the argument
 * count, converts any number to int and calls the static method directly, returning 0 because
 * nothing goes back to Lua. There is no instance, so arguments start at slot 1 and scripts must
 * use dot calls; a colon call adds an extra slot and fails the count check.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Client.LuaDelegate;

    public class GodStoneEventerWrap
    {
        public GodStoneEventerWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(GodStoneEventerWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(GodStoneEventerWrap.GetClassType)), new LuaMethod("OnGodStoneChanged", new LuaCSFunction(GodStoneEventerWrap.OnGodStoneChanged)), new LuaMethod("OnGodStonesFinishedSync", new LuaCSFunction(GodStoneEventerWrap.OnGodStonesFinishedSync)), new LuaMethod("OnGodStoneSympathy", new LuaCSFunction(GodStoneEventerWrap.OnGodStoneSympathy)) };
            // Registers no fields, so the five registered methods are the whole Lua surface of
            // this type.
            LuaField[] fields = new LuaField[0];
            Lua.LuaManager.RegisterLib(L, "Client.LuaDelegate.GodStoneEventer", typeof(GodStoneEventer), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(GodStoneEventer));
            return 1;
        }

        /// <summary>
        /// Always raises an error, since every callback here works through static methods.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            LuaDLL.luaL_error(L, "Client.LuaDelegate.GodStoneEventer class does not have a constructor function");
            return 0;
        }

        /// <summary>
        /// Takes exactly one number at slot 1, truncated to int as the id passed on.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnGodStoneChanged(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                int godstoneId = (int) Lua.LuaManager.GetNumber(L, 1);
                GodStoneEventer.OnGodStoneChanged(godstoneId);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.GodStoneEventer.OnGodStoneChanged" + num);
            return 0;
        }

        /// <summary>
        /// Accepts no arguments at all; any value passed makes the count nonzero and raises an
        /// error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnGodStonesFinishedSync(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                GodStoneEventer.OnGodStonesFinishedSync();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.GodStoneEventer.OnGodStonesFinishedSync" + num);
            return 0;
        }

        /// <summary>
        /// Takes exactly one number at slot 1, truncated to int as the index passed on.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnGodStoneSympathy(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                int godstoneIndex = (int) Lua.LuaManager.GetNumber(L, 1);
                GodStoneEventer.OnGodStoneSympathy(godstoneIndex);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.GodStoneEventer.OnGodStoneSympathy" + num);
            return 0;
        }
    }
}
