/*
 * Copies the eight values of a MapItem into public fields of a class marked Lua.Wrappable; the
 * constructor assigns every field, so the initializer defaults are replaced on construction.
 */
using LanraRel.Bean;
using System.Collections.Generic;

namespace Client
{
    namespace Chat
    {
        [Lua.Wrappable]
        public class MapItemFromCS
        {
            /// <summary>
            /// A null mapItem throws at the first read; with no parameterless constructor, every
            /// instance starts from a MapItem.
            /// </summary>
            public MapItemFromCS(MapItem mapItem)
            {
                this.mapId = mapItem.mapId;
                this.luck = mapItem.luck;
                // Takes whatever list the source returns, so the new List<int> from the field
                // initializer is dropped.
                affixes = mapItem.affixes;
                this.level = mapItem.level;
                this.isNewGet = mapItem.isNewGet;
                this.createTimeMS = mapItem.createTimeMS;
                this.itemId = mapItem.itemId;
                this.difficulty = mapItem.difficulty;
            }

            public int mapId = 0;                  //地图配置
            public int luck = 0;                   //幸运值
            public List<int> affixes = new List<int>();//词缀
            public int level = 0;                  //推荐等级
            public bool isNewGet = false;      //New
            public long createTimeMS = 0;      //服务器生成地图一卷的时间戳（毫秒）
            public int itemId = 0;                  //每张地图的独特id
            public int difficulty = 0;             //通关难度
        }

    }
}
