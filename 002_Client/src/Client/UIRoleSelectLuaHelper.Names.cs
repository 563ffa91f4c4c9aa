namespace Client
{
    public static partial class UIRoleSelectLuaHelper
    {
        // Names of the Lua tables, module path and keys the rename jump reads.
        private const string s_luaTableName = "s_luaTableName";
        private const string s_luaPath = "s_luaPath";
        private const string s_luaWindowFullTypeName = "s_luaWindowFullTypeName";
        private const string s_fromLuaLoginFlowStateString = "s_fromLuaLoginFlowStateString";
    }
}
