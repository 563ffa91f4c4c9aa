/*
 * Weapon equipment item that narrows its template to WeaponItemTemplate and names its type from
 * the weapon config's weapon_type_names. It turns the template's per-unit random damage into
 * actual values, scaling by item level or, for heirlooms, by a base value.
 */
using System;
using Metadata;
using Client;

using LanraRel.Bean;
using Lua;

namespace Client.Stock
{
    [Wrappable]
    internal class WeaponItem : EquipItem
    {
        public WeaponItem()
        {
        }

        public new WeaponItemTemplate GetTemplate()
        {
            return base.GetTemplate() as WeaponItemTemplate;
        }

        /// <summary>
        /// 获取物品的类型名称。
        /// </summary>
        /// <returns>物品的类型名称。</returns>
        public override string GetTypeName()
        {
            WeaponItemConfig config = MetadataManager.Instance.GetConfig<WeaponItemConfig>();
            if (config != null)
            {
                WeaponItemTemplate thisTemplate = GetTemplate();
                // weapon_type indexes the names array; an out-of-range value gives an empty
                // string.
                return StockCommon.GetTypeName(config.weapon_type_names, thisTemplate.weapon_type);
            }
            return String.Empty;
        }

        /// <summary>
        /// 获取武器类型。
        /// </summary>
        /// <returns>武器类型。</returns>
        public int GetWeaponType()
        {
            WeaponItemTemplate template = GetTemplate();
            return template.weapon_type;
        }

        /// <summary>
        /// 获取最小随机武器伤害值。如果是传家宝，则忽略物品等级的影响用，仅使用基础值表。
        /// </summary>
        /// <returns>最小随机武器伤害值。</returns>
        public float GetMinRandomDamage()
        {
            if (!IsHeirloom)
            {
                // Regular weapons scale by GetItemLevel(): min_random_damage 1.5 at level 20 gives
                // 30.
                return GetTemplate().min_random_damage * GetItemLevel(); ;
            }
            else
            {
                // The multiplier is the heirloom base value looked up for GetPlayerLevelBuffer();
                // with a base value of 40 and min_random_damage 1.5 the result is 60.
                int baseValue = HeirloomBaseTemplate.GetCurrentBaseValue(GetPlayerLevelBuffer());
                return GetTemplate().min_random_damage * baseValue;
            }
        }

        /// <summary>
        /// 获取最大随机武器伤害值。如果是传家宝，则忽略物品等级的影响用，仅使用基础值表。
        /// </summary>
        /// <returns>最大随机武器伤害值。</returns>
        public float GetMaxRandomDamage()
        {
            if (!IsHeirloom)
            {
                // Mirrors GetMinRandomDamage, using max_random_damage.
                return GetTemplate().max_random_damage * GetItemLevel();
            }
            else
            {
                int baseValue = HeirloomBaseTemplate.GetCurrentBaseValue(GetPlayerLevelBuffer());
                return GetTemplate().max_random_damage * baseValue;
            }
        }
    }
}
