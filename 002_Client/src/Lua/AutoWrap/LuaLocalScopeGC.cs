namespace Lua.AutoWrap
{
    /// <summary>
    /// Clears what the Lua side no longer holds when a wrapper instance is made.
    /// </summary>
    public static class LuaLocalScopeGC
    {
        /// <summary>
        /// Releases the handles Lua has dropped and runs a full collection of the game state;
        /// nothing happens before the state exists.
        /// </summary>
        public static void Clear()
        {
            if (LuaManager.Instance.GetLuaState() != null)
            {
                LuaManager.Instance.CollectGarbage();
            }
        }
    }
}
