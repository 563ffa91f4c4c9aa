namespace Client
{
    /// <summary>
    /// The Lua module of the pet functions that UIPetFromLuaTools imports.
    /// </summary>
    public static class PetFunctionId
    {
        public const string TableName = "PetFunctionId";
    }
}
