namespace Client.UI
{
    /// <summary>Names of the Lua globals the loading controller reads through GetGlobalVar.</summary>
    public static class CommonLanguageHelper
    {
        public const string Startup = "Startup";
        public const string GuildDataCacheServiceLua = "GuildDataCacheServiceLua";
        public const string TowerServiceLua = "TowerServiceLua";
        public const string ArenaController = "ArenaController";
        public const string arenaLadgerControllerLuaName = "arenaLadgerControllerLuaName";
        public const string ClientDefine = "ClientDefine";
    }
}
