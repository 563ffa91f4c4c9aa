/*
 * Plain data holder exposed to Lua. EnterStageConverter treats it as present only when mapId is
 * above zero, and passes its affixes list into battle entry. The constructor leaves affixes null.
 */
using System.Collections.Generic;

namespace Client
{   
    /// <summary>
    /// 用来向战斗服传递地图工坊词条的类
    /// </summary>
    [Lua.Wrappable]
    public class MapWorkConverter
    {
        public int mapId;
        public int luck;
        public long createTimeMS;

        public int itemId;
        /// <summary>
        /// 词条组
        /// </summary>
        public List<int> affixes;

        public int level;
        public bool isNewGet;

        public MapWorkConverter()
        {
        }
    }
}
