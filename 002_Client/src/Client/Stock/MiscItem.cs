/*
 * Miscellaneous stock item that narrows its template to MiscItemTemplate and keeps its own
 * new-item flag. Its type name comes straight from the misc config's single type_name, and is an
 * empty string when that config is missing.
 */
using System;
using Metadata;
using Lua;

namespace Client.Stock
{   
    [Wrappable]
    internal class MiscItem : StockItem
    {
        public MiscItem()
        {
        }

        /// <summary>
        /// 获取杂项物品的模板信息。
        /// 如果模板信息的类型不匹配，则返回null。
        /// </summary>
        /// <returns>杂项物品的模板信息。</returns>
        public new MiscItemTemplate GetTemplate()
        {
            return base.GetTemplate() as MiscItemTemplate;
        }

        /// <summary>
        /// 获取物品的类型名称。
        /// </summary>
        /// <returns>物品的类型名称。</returns>
        public override string GetTypeName()
        {
            MiscItemConfig config = MetadataManager.Instance.GetConfig<MiscItemConfig>();
            if (config != null)
            {
                // LocaleText converts implicitly to string on return.
                LocaleText typeName = config.type_name;
                return typeName;
            }
            return String.Empty;
        }

        #region Override Properties

        /// <summary>
        /// 是否为新获取的物品。
        /// </summary>
        public override bool IsNewGet { get; set; }

        #endregion Override Properties
    }
}
