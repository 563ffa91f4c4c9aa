/*
 * Asks the Lua SystemConfigManager whether unfinished game systems should be hidden.
 */
using UnityEngine;


using Metadata;
using Lua;
using Client.Account;
using Client.GameEvent;
using LuaInterface;




namespace Client
{
    class LocalizationManager
    {
       public static bool isHideNotFinishedSystems()
       {
            // Answers false when Lua is not initialised, when the manager, its table or
            // GetInvalidSystemCfg is missing; otherwise the Lua result is read as a boolean
            // defaulting to false.
            if (!Game.Instance.IsInitialLuaDone)
                return false;
            var registerFunction = Lua.LuaManager.Instance.GetLuaFunction("Global.SystemConfigManager");
            if (registerFunction == null)
                return false;
            LuaTable table;
            LuaFunction GetInvalidSystemCfg;
            var consModuleFn = registerFunction.CallFunc("self");
            table = consModuleFn.GetObject() as LuaTable;
            if (table == null)
                return false;
            GetInvalidSystemCfg = table.GetFunction("GetInvalidSystemCfg");
            if (GetInvalidSystemCfg != null)
                return GetInvalidSystemCfg.CallFunc().GetBoolean(false);

            return false;
       }
    }
}
