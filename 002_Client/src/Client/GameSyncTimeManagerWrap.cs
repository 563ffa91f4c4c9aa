using System;

namespace Client
{
    /// <summary>
    /// Static Lua bindings of GameSyncTimeManager, registered under the table "GameSyncTimeManager".
    /// </summary>
    public static class GameSyncTimeManagerWrap
    {
        private static Lua.LuaMethod[] _methods = new Lua.LuaMethod[]
        {
            new Lua.LuaMethod("GetServerStartMS", GetServerStartMS),
        };

        public static void Register(IntPtr L)
        {
            Lua.LuaManager.RegisterLib(L, "GameSyncTimeManager", _methods);
        }

        /// <summary>
        /// Takes no arguments; pushes the server's start time in milliseconds.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetServerStartMS(IntPtr L)
        {
            Lua.LuaManager.Push(L, GameSyncTimeManager.Instance.GetServerStartMS());
            return 1;
        }
    }
}
