/*
 * Gives C# code static entry points into the Lua module ClientLogic.PetDetailLuaWrapper. Each
 * public method names a Lua function and passes either a single bool flag or no argument at all.
 * Every call requires the module again through the Lua Require1 function, reads the named function
 * from the returned table and invokes it, ignoring any result.
 */
namespace Client
{
    public static class UIPetDetailLua
    {
        /// <summary>
        /// The brief window's close sprite calls this with false.
        /// </summary>
        public static void SwitchUIPetInfoBrief(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoBrief", active);
        }

        public static void SwitchUIPetInfoDetail(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoDetail", active);
        }

        public static void SwitchUIPetInfoReborn(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoReborn", active);
        }

        public static void SwitchUIPetInfoUpGrade(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoUpGrade", active);
        }

        public static void SwitchUIPetInfoUpGradeOneKey(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoUpGradeOneKey", active);
        }

        public static void SwitchUIPetInfoUpGradeResult(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoUpGradeResult", active);
        }

        public static void SwitchUIPetInfoUpLevel(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoUpLevel", active);
        }

        public static void SwitchUIPetInfoMutate(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoMutate", active);
        }

        public static void SwitchUIPetInfoUpStar(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoUpStar", active);
        }

        public static void SwitchUIPetInfoUpStarResult(bool active)
        {
            _ExecuteFunction("SwitchUIPetInfoUpStarResult", active);
        }

        /// <summary>
        /// This and the next two methods use the overload that invokes the Lua function with no
        /// arguments.
        /// </summary>
        public static void PlayPetUpEffect()
        {
            _ExecuteFunction("PlayPetUpEffect");
        }

        public static void CouldOpenUpGradeResult()
        {
            _ExecuteFunction("CouldOpenUpGradeResult");
        }

        public static void CouldOpenUpStarResult()
        {
            _ExecuteFunction("CouldOpenUpStarResult");
        }

        /// <summary>
        /// The module table is fetched on every call, not cached. A name the table lacks makes the
        /// as-cast yield null, and CallAction then throws.
        /// </summary>
        private static void _ExecuteFunction(string luaFunctionName, bool active)
        {
            var mod = _RequreLuaTable("ClientLogic.PetDetailLuaWrapper");
            var 
                method = mod[luaFunctionName] as LuaInterface.LuaFunction;
            method.CallAction(active);
        }

        /// <summary>
        /// Same lookup as the overload above; it differs only in calling the function with no
        /// arguments.
        /// </summary>
        private static void _ExecuteFunction(string luaFunctionName)
        {
            var mod = _RequreLuaTable("ClientLogic.PetDetailLuaWrapper");
            var 
                method = mod[luaFunctionName] as LuaInterface.LuaFunction;
            method.CallAction();
        }
        
        private static LuaInterface.LuaTable _RequreLuaTable(string tablePath)
        {
            // Require1 is looked up by name on every call. Its result is cast to a table, which
            // gives null if the module returns anything else.
            var luaFunction = Lua.LuaManager.Instance.GetLuaFunction("Require1");
            var luaResult = luaFunction.CallFunc(tablePath);
            return luaResult.GetObject() as LuaInterface.LuaTable;
        }
    }
}
