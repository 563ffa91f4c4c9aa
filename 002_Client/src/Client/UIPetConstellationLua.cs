/*
 * Bridges C# callers to the pet constellation Lua module. Each public method names one Lua
 * function and forwards its arguments, which are mostly a visibility flag plus a career and vice
 * star positions. Every call first loads the module table through the global RequreLuaTable
 * function, looks up the named function in that table, and invokes it without reading a return
 * value. Careers cross into Lua as their integer values, and omitted optional arguments are sent
 * as None and 0. Nothing is cached, so each call repeats the table lookup.
 */
using LanraRel;
using LuaInterface;
using Lua;

// 客户端与lua通信
namespace Client
{
    public static class UIPetConstellationLua
    {

        #region ================================ 宠物星座界面总入口 ================================

        /// <summary>
        /// Unlike the other Switch methods, this one is called without a visibility flag.
        /// </summary>
        public static void SwitchUIPetConstellationSystem()
        {
            _ExecuteFunction("SwitchUIPetConstellationSystem");
        }

        #endregion

        #region ================================ 宠物星座星系图相关界面 ================================

        /// <summary>
        /// The graph window calls this with false from CloseWindow and from its clear response
        /// handler.
        /// </summary>
        public static void SwitchUIPetConstellationGraph(bool active)
        {
            _ExecuteFunction("SwitchUIPetConstellationGraph", active);
        }

        /// <summary>
        /// The detail window's close button calls this with false.
        /// </summary>
        public static void SwitchUIPetConstellationGraphDetail(bool active)
        {
            _ExecuteFunction("SwitchUIPetConstellationGraphDetail", active);
        }

        #endregion

        #region ================================ 宠物星座主星操作相关界面 ================================

        // 激活主星界面: petCareer为事业类型枚举
        public static void SwitchUIPetConstellationMainStar(bool active, PetCareerEnum petCareer = PetCareerEnum.None)
        {
            // The cast turns the career into a plain number for Lua, and an omitted career is sent
            // as the integer value of None.
            _ExecuteFunction("SwitchUIPetConstellationMainStar", active, (int)petCareer);
        }

        // 激活主星预览界面: petCareer为事业类型枚举
        public static void SwitchUIPetConstellationMainStarPreview(bool active, PetCareerEnum petCareer = PetCareerEnum.None)
        {
            _ExecuteFunction("SwitchUIPetConstellationMainStarPreview", active, (int)petCareer);
        }

        // 激活主星激活/升级结果界面
        public static void SwitchUIPetConstellationMainStarResult(bool active)
        {
            _ExecuteFunction("SwitchUIPetConstellationMainStarResult", active);
        }

        #endregion

        #region ================================ 宠物星座副星操作相关界面 ================================

        // 激活副星界面: petCareer为事业类型枚举，viceStarPosition为副星位置(1,2)
        public static void SwitchUIPetConstellationViceStar(bool active, PetCareerEnum petCareer = PetCareerEnum.None, int viceStarPosition = 0)
        {
            // Passing three ints after the flag selects the (bool, int, int, int) overload.
            _ExecuteFunction("SwitchUIPetConstellationViceStar", active, (int)petCareer, viceStarPosition);
        }

        // 激活副星预览界面: petCareer为事业类型枚举，viceStarPosition为副星位置(1,2)
        public static void SwitchUIPetConstellationViceStarPreview(bool active, PetCareerEnum petCareer = PetCareerEnum.None, int viceStarPosition = 0)
        {
            _ExecuteFunction("SwitchUIPetConstellationViceStarPreview", active, (int)petCareer, viceStarPosition);
        }

        // 激活副星激活/升级结果界面
        public static void SwitchUIPetConstellationViceStarResult(bool active)
        {
            _ExecuteFunction("SwitchUIPetConstellationViceStarResult", active);
        }

        // 激活副星随机转换结果界面: petCareer1, petCareer2为事业类型，viceStarPosition1，viceStarPosition2为副星位置(1,2)
        public static void SwitchUIPetConstellationViceStarExchange(bool active, PetCareerEnum petCareer1 = PetCareerEnum.None, int viceStarPosition1 = 0, PetCareerEnum petCareer2 = PetCareerEnum.None, int viceStarPosition2 = 0)
        {
            // This is the only caller of the overload that takes four ints after the flag.
            _ExecuteFunction("SwitchUIPetConstellationViceStarExchange", active, (int)petCareer1, viceStarPosition1, (int)petCareer2, viceStarPosition2);
        }

        #endregion

        #region ================================ 天赋技能事件触发相关界面 ================================

        // 普通天赋技能学习界面: petCareer事业,激活第几副星(1,2),激活天赋技能组位置(1,2)
        public static void SwitchUIPetConstellationPeerSkill(bool active, PetCareerEnum petCareer = PetCareerEnum.None,
            int viceStarPosition1 = 0, int viceStarPosition2 = 0)
        {
            // Both positions are passed as plain ints, and each defaults to 0 when omitted.
            _ExecuteFunction("SwitchUIPetConstellationPeerSkill", active, (int)petCareer, viceStarPosition1,
                viceStarPosition2);
        }

        // 普通天赋技能解锁: petCareer事业,激活第几副星(1,2),激活天赋技能组位置(1,2)
        public static void SwitchUIPetConstellationPeerSkillUnlock(bool active, PetCareerEnum petCareer = PetCareerEnum.None,
            int viceStarPosition1 = 0, int viceStarPosition2 = 0)
        {
            _ExecuteFunction("SwitchUIPetConstellationPeerSkillUnlock", active, (int)petCareer, viceStarPosition1,
                viceStarPosition2);
        }

         #endregion

        #region ================================ 宠物星座界面前置条件检查 ================================

        // 检查是否可以开启宠物星座主星激活/升级界面
        public static void CouldOpenUpgradeMainStarResult()
        {
            // The Lua call returns nothing to C#, so the result of the check is not visible here.
            _ExecuteFunction("CouldOpenUpgradeMainStarResult");
        }

        // 检查是否可以开启宠物星座副星激活/升级界面
        public static void CouldOpenUpgradeViceStarResult()
        {
            _ExecuteFunction("CouldOpenUpgradeViceStarResult");
        }

        #endregion

        #region ================================ 其他功能 ================================

        // 设置交换模式
        public static void SetExchangeMode(bool active)
        {
            // The flag is forwarded unchanged to the Lua function of the same name.
            _ExecuteFunction("SetExchangeMode", active);
        }

        #endregion 

        #region ================================  LUA调用 ================================

        /// <summary>
        /// These overloads differ only in the number of ints after the flag. The compiler chooses
        /// one from the call site; for example, (name, bool, int, int) binds to the overload with
        /// arg1 and arg2.
        /// </summary>
        private static void _ExecuteFunction(string luaFunctionName, bool active, int arg1, int arg2, int arg3, int arg4)
        {
            LuaFunction luaFunc = _GetLuaFunction(luaFunctionName);
            luaFunc.CallAction(active, arg1, arg2, arg3, arg4);
        }

        private static void _ExecuteFunction(string luaFunctionName, bool active, int arg1, int arg2, int arg3)
        {
            LuaFunction luaFunc = _GetLuaFunction(luaFunctionName);
            luaFunc.CallAction(active, arg1, arg2, arg3);
        }

        private static void _ExecuteFunction(string luaFunctionName, bool active, int arg1, int arg2)
        {
            LuaFunction luaFunc = _GetLuaFunction(luaFunctionName);
            luaFunc.CallAction(active, arg1, arg2);
        }

        private static void _ExecuteFunction(string luaFunctionName, bool active, int arg1)
        {
            LuaFunction luaFunc = _GetLuaFunction(luaFunctionName);
            luaFunc.CallAction(active, arg1);
        }

        private static void _ExecuteFunction(string luaFunctionName, bool active)
        {
            LuaFunction luaFunc = _GetLuaFunction(luaFunctionName);
            luaFunc.CallAction(active);
        }

        /// <summary>
        /// This overload invokes the Lua function with no arguments at all.
        /// </summary>
        private static void _ExecuteFunction(string luaFunctionName)
        {
            LuaFunction luaFunc = _GetLuaFunction(luaFunctionName);
            luaFunc.CallAction();
        }

        private static LuaFunction _GetLuaFunction(string luaFunctionName)
        {
            // The module path is fixed, so every public method targets functions in the same Lua
            // table.
            LuaTable luaTable = _RequreLuaTable("UILogic/UIPetConstellation/UIPetConstellationLua");

            // The as-cast gives null when the entry is missing or is not a function.
            return luaTable[luaFunctionName] as LuaFunction;
        }

        private static LuaTable _RequreLuaTable(string tablePath)
        {
            // The global loader is looked up again on every call. Its first result is unwrapped
            // with an as-cast, which gives null if that result is not a table.
            LuaFunction luaFunc = LuaManager.Instance.GetLuaFunction("RequreLuaTable");
            LuaResult table = luaFunc.CallFunc(tablePath);

            return table.GetObject() as LuaTable;
        }

        #endregion
    }
}
