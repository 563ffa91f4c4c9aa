/*
 * Exposes one C# query to Lua. The static constructor builds the method table, and Register
 * installs it as the Lua library "_GameAchievementManager". Each Lua call pushes the current
 * stage's completed client-say achievement ids.
 */
using System;

using Lua;
using LuaInterface;

namespace Client
{
    public static class GameAchievementManagerWrap
    {
        private static LuaMethod[] _methods;

        static GameAchievementManagerWrap()
        {
            _methods = new LuaMethod[]{
                new LuaMethod("GetCompletedClientSayAchievements", GetCompletedClientSayAchievements),
            };
        }

        public static void Register(IntPtr L)
        {
            LuaManager.RegisterLib(L, "_GameAchievementManager", _methods);
        }

        //对话成就
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetCompletedClientSayAchievements(IntPtr L)
        {
            int[] completedAchievementId = GameStageManager.Instance.CurrentStageData.GetCompletedClientSayAchievements();
            LuaManager.Push(L, completedAchievementId);
            // Returning 1 tells Lua that exactly one value, the pushed id array, is its result.
            return 1;
        }

    }
}
