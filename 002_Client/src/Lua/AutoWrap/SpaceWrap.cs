/*
 * Registers a Lua library named Vocation with two Vocation enum values, each stored as its integer
 * value, so scripts can compare them with numbers from C#.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class SpaceWrap
    {
        public SpaceWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaEnum[] enums = new LuaEnum[]
            {
                new LuaEnum("All", (int)Vocation.All),
                new LuaEnum("Attacker", (int)Vocation.Attacker),
            };

            LuaManager.RegisterLib(L, "Vocation", enums);
        }
    }
}
