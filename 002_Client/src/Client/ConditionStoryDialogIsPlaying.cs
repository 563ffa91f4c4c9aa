/*
 * Reports whether a given story is currently playing by asking the Lua-side story manager.
 * _CalculateImpl reads the story ID from the descriptor and returns the Lua answer directly, with
 * no caching, so every evaluation calls into Lua.
 */
using UnityEngine;
using Unique;
using Metadata;
using Client;

namespace Client
{
    /// <summary>
    /// 判断剧情是否正在播放中
    /// </summary>
    public class ConditionStoryDialogIsPlaying : Unique.Condition<StoryDialogIsPlayingDescriptor>
    {
        public ConditionStoryDialogIsPlaying()
        {
        }

        protected override bool _CalculateImpl()
        {
            int storyID = descriptor.storyID;

            LuaInterface.LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("StoryManager");
            LuaInterface.LuaResult resultSM = func.CallFunc("GetInstance");
            LuaInterface.LuaTable tableSM = resultSM.GetObject() as LuaInterface.LuaTable;
            // The instance table is passed as the first argument, which is how Lua's colon-call
            // convention supplies self.
            LuaInterface.LuaFunction checkPlaying = tableSM.GetFunction("CheckIfPlayingS");
            bool bPlaying = checkPlaying.CallFunc(tableSM, storyID).GetBoolean(false);

            return bPlaying;
        }
    }
}
