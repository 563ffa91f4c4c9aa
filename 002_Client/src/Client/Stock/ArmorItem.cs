/*
 * Narrows an equip item's template to ArmorItemTemplate and names its type by looking up the
 * template's armor type in the armor config's name table, or returns an empty string when that
 * config is missing.
 */
using Metadata;

namespace Client.Stock
{
    [Lua.Wrappable]
    class ArmorItem : EquipItem
    {
        public new ArmorItemTemplate GetTemplate()
        {
            return base.GetTemplate() as ArmorItemTemplate;
        }

        public override string GetTypeName()
        {
            var config = MetadataManager.Instance.GetConfig<ArmorItemConfig>();
            if (config != null)
            {
                var template = GetTemplate();
                return StockCommon.GetTypeName(config.armor_type_names, template.armor_type);
            }

            return string.Empty;
        }
    }
}
