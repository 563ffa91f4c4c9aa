/*
 * Loads a Lua executor module on demand through one shared instance and forwards script runs to
 * its run function. Run initialises on its first call. If loading fails, _runner stays null, so
 * each later Run retries the require, logs again and skips the call.
 */
using UnityEngine;
using LuaInterface;
using Client.StageUnits;

namespace Unique.AIEngine
{
    public class ScriptRunner
    {
        public static ScriptRunner Instance
        {
            get
            {
                return _instance;
            }
        }

        public void Run( string scriptPath, bool aiScript, string argument = null)
        {

            if (_runner == null)
            {
                _Init();
            }

            if (_runner != null)
            {
                _runner.CallAction(scriptPath, aiScript, argument);
            }
        }

        private ScriptRunner()
        {
        }

        private void _Init()
        {
            LuaFunction safeCall = Lua.LuaManager.Instance.GetLuaFunction("require");
           
            // Requires the executor module; the runner
            // is taken from the returned table's run field.
            LuaResult result  =  safeCall.CallFunc("Lua/AIEngine/Executor");

            // Only a table result is accepted; anything else leaves _runner null.
            var rtObj = result.GetObject() as LuaTable;
            if (rtObj != null)
            {
                _runner = rtObj.GetFunction("run");
            }

            if (_runner == null)
            {
                global::Console.Error.WriteLine("load scriptRunner failed");
            }
        }

        LuaFunction _runner = null;

        private static ScriptRunner _instance = new ScriptRunner();
    }
}
