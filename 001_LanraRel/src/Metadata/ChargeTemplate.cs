/*
 * Deserializes one charge tier from a sequential reader, covering prices, diamond amounts,
 * grouping, store and display fields, an award id, period, os and original cash, with the entry id
 * read last.
 */
using UnityEngine;
using Unique.IO;
using Lua;

namespace Metadata
{
    [Wrappable]
    public sealed class ChargeTemplate : Template
    {
        public int cash;                    // 购买物品对应的现金
        public int diamond;                 // 购买物品获得的钻石
        public int given_diamond;           // 购买物品奖励的钻石
        public int groupid;                 // 充值类型
        public int first_given_diamond;     // 首次购买物品奖励的钻石
        public string agent;                // 充值代理

        public int season_card;
        public string productid;                // Apple商店里定义的产品ID
        public LocaleText desc;                 // 充值描述的索引
        public int state;                   // 充值档是否可见，也可以复用做下排序功能，1为不可见， 0为可见
        public string icon;                 // 充值物品图标
        /// <summary>
        /// The zero defaults on toggle and showType apply only before Load, which always overwrites
        /// both.
        /// </summary>
        public int toggle = 0;
        public int showType = 0;

        public int awardId;
        public int period;
        public int os;
        public int original_cash;         // 原始现金（用于运营活动展示的打折前价格）

        /// <summary>
        /// Strings and integers are interleaved here, agent after first_given_diamond and productid
        /// after season_card, so this sequence must match the written record field by field.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            cash = reader.ReadInt32();
            diamond = reader.ReadInt32();
            given_diamond = reader.ReadInt32();
            groupid = reader.ReadInt32();
            first_given_diamond = reader.ReadInt32();
            agent = reader.ReadString();
            season_card = reader.ReadInt32();
            productid = reader.ReadString();
            desc.text = reader.ReadString();
            state = reader.ReadInt32();
            icon = reader.ReadString();
            toggle = reader.ReadInt32();
            showType = reader.ReadInt32();
            awardId = reader.ReadInt32();
            period = reader.ReadInt32();
            os = reader.ReadInt32();
            original_cash = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10100;
        }
    }
}
