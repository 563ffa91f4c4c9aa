/*
 * Fashion equipment item that narrows its template to FashionItemTemplate and carries a visibility
 * flag and a fashion id, both set by callers.
 */
using System;
using LanraRel.Bean;
using Lua;
using Metadata;

namespace Client.Stock
{
    [Wrappable]
    internal class FashionItem : EquipItem
    {
        public FashionItem()
        {
        }

        public new FashionItemTemplate GetTemplate()
        {
            return base.GetTemplate() as FashionItemTemplate;
        }

        /// <summary>
        /// 是否显示时装。
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 获取物品的类型名称。
        /// </summary>
        /// <returns>物品的类型名称。</returns>
        public override string GetTypeName()
        {
            FashionItemConfig config = MetadataManager.Instance.GetConfig<FashionItemConfig>();
            if (config != null)
            {
                FashionItemTemplate thisTemplate = GetTemplate();
                // The equip location is shifted down by 12 to index type_name, so location 14
                // reads entry 2. A result outside the array gives an empty string.
                return StockCommon.GetTypeName(config.type_name,
                    thisTemplate.equip_location - 12);
            }
            return String.Empty;
        }


        /// <summary>
        /// 时装ID
        /// </summary>
        public int FashionID { get; set; }
    }
}
