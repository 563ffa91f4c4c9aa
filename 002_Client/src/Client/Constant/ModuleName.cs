namespace Client.Constant
{
    /// <summary>
    /// Keys of the systems in the scripts' unlock table.
    /// </summary>
    public static class ModuleName
    {
        public const string SOUL = "SOUL";
        public const string EMBLEM = "EMBLEM";
    }

    /// <summary>
    /// Global script functions the client calls by name.
    /// </summary>
    public static class LuaModuleName
    {
        /// <summary>
        /// Returns a common script module by its name.
        /// </summary>
        public const string COMMON = "Common";
    }
}
