/*
 * Publishes four named integer constants, None 0, X 1, Y 2 and Both 3, to Lua as the library
 * UnityEngine.UI.Flip when Register runs.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {
    public class FlipWrap {
        public FlipWrap() {
        }

        public static void Register(IntPtr L) {
            LuaEnum[] enms = new LuaEnum[]{new LuaEnum("None", 0),
            new LuaEnum("X", 1),
            new LuaEnum("Y", 2),
            new LuaEnum("Both", 3)};
            LuaManager.RegisterLib(L, "UnityEngine.UI.Flip", enms);
        }
    }
}
