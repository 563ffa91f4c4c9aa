/*
 * One equipment stat: its type, quality, value and change amount.
 */
using Unique;

namespace Client.Stock
{
    public struct EquipStat
    {
        public AttributeValueFloat delta;
        public StockItemQuality quality;
        public AttributeValueFloat value;
        public EquipStatType type;
    }
}
