namespace Lua.AutoWrap
{
    /// <summary>
    /// Entry names every generated library has.
    /// </summary>
    public static class Global
    {
        public const string NEW = "New";
        public const string GET_CLASS_TYPE = "GetClassType";
    }
}
