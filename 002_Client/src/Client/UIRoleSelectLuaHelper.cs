/*
 * Opens a Lua change-name window for one role from C#. It gets the navigation window table and the
 * change-name table through the Lua "new" function. It then calls three Lua methods on the
 * change-name table in order: show it for role select with the navigation window's type name, set
 * its flow state, and set the target role id.
 */
using LuaInterface;
using Lua;

namespace Client
{
    public static partial class UIRoleSelectLuaHelper
    {
        public static void JumptoUIRoleChangeName(long roleId)
        {
            LuaInterface.LuaFunction getSingletonFunc = Lua.LuaManager.Instance.GetLuaFunction("new");
            LuaInterface.LuaTable uiNavigationWindow = getSingletonFunc.CallFunc(s_luaTableName).GetObject() as LuaInterface.LuaTable;

            // 打开界面   
            LuaInterface.LuaTable uiChangeNameWindow = _RequreLuaTable(s_luaPath + "." + "UIChangeNameWindow");
            // Each Lua method is called with the table itself as the first argument, which serves
            // as the method's self.
            LuaInterface.LuaFunction luaFunc = uiChangeNameWindow["ShowStateForRoleSelect"] as LuaInterface.LuaFunction;
            luaFunc.CallAction(uiChangeNameWindow
                , uiNavigationWindow[s_luaWindowFullTypeName] as string);

            // 设置本页状态
            luaFunc = uiChangeNameWindow["SetFromFlowState"] as LuaInterface.LuaFunction;

            // The flow-state value is read from the change-name table's own field, whose key is
            // s_fromLuaLoginFlowStateString.
            luaFunc.CallAction(uiChangeNameWindow, uiChangeNameWindow[s_fromLuaLoginFlowStateString]);

            // 设置目标RoleId
            luaFunc = uiChangeNameWindow["SetRoleId"] as LuaInterface.LuaFunction;

            luaFunc.CallAction(uiChangeNameWindow, roleId);
        }

        /// <summary>
        /// 加载LuaTable文件，输入：文件路径，返回：LuaTable
        /// </summary>
        static LuaInterface.LuaTable _RequreLuaTable(string tablePath)
        {
            // The table is obtained by calling the Lua "new" function with the path, and the
            // result is cast; a non-table result becomes null.
            LuaInterface.LuaFunction getSingletonFunc = Lua.LuaManager.Instance.GetLuaFunction("new");

            LuaInterface.LuaResult result = getSingletonFunc.CallFunc(tablePath);
            LuaInterface.LuaTable luaTable = result.GetObject() as LuaInterface.LuaTable;

            return luaTable;
        }

    }
}
