namespace Lua.AutoWrap
{
    /// <summary>
    /// Entry names the generated wrappers share.
    /// </summary>
    public static class LuaConst
    {
        public const string GetClassType = "GetClassType";
    }
}
