/*
 * A plain award holder with gold, diamond and pet-piece amounts plus two item lists, which the
 * constructor creates empty.
 */
using System.Collections.Generic;
using Unique;
using Client.UI.Controller;

using UnityEngine;

namespace Client.UI.Window
{
    [Lua.WrappableAttribute]
    public class LocalAward//内置获取奖励
    {
        public LocalAward()
        {
            itemIds = new List<int>();
            itemNums = new List<int>();
        }

        public long gold;
        public long diamond;
        public long petPiece;
        public List<int> itemIds;
        public List<int> itemNums;
    }
}
