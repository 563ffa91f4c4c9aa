/*
 * Lua-readable PVP result: buleData holds the sorted Blue camp rows and redData the Red ones.
 */
namespace Client
{
    using Lua;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    [Lua.Wrappable]
    public class LuaPVPStatisticsData
    {
        public LuaStatisticsData[] buleData;
        public LuaStatisticsData[] redData;
    }
}
