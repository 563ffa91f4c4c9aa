namespace Client
{
    /// <summary>
    /// Names of the Lua functions the C# side looks up.
    /// </summary>
    public static class LuaConstants
    {
        /// <summary>
        /// The register of Lua UI openers and time hooks; called with "regist" it returns the table.
        /// </summary>
        public const string CoreCoreModuleLuaUIOpenRegist = "Core.CoreModule.LuaUIOpenRegist";
    }
}
