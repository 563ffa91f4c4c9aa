/*
 * Gathers attribute id/value pairs from Lua and writes them onto a PlayerInfo's
 * severCharacterData. AddAttributeItem appends to two parallel lists kept index-aligned, and
 * Reserve presizes both. Apply walks the pairs in insertion order, scales each stored value by the
 * inverse of its configured stat factor and passes the result to the matching stat's Redefine. Ids
 * with no matching case are skipped, and stats whose ids never appear are left as they were.
 */
using Client.Character;
using LanraRel.Bean;
using Metadata;
using System;
using System.Collections.Generic;

namespace Client.BattleFSM
{
    /// <summary>
    /// lua包装器：其他玩家属性信息
    /// </summary>
    [Lua.WrappableAttribute]
    public class LuaOtherRoleAttribute
    {
        /// <summary>
        /// attrIds[i] and attrValues[i] describe one attribute; only AddAttributeItem adds to them,
        /// so the two lists always have the same length.
        /// </summary>
        private List<int> attrIds;
        private List<float> attrValues;

        public LuaOtherRoleAttribute()
        {
            attrIds = new List<int>();
            attrValues = new List<float>();
        }

        /// <summary>
        /// There is no duplicate check: adding the same id twice makes Apply process both entries,
        /// in the order they were added.
        /// </summary>
        public void AddAttributeItem(int id, float value)
        {
            attrIds.Add(id);
            attrValues.Add(value);
        }

        /// <summary>
        /// Only sets the capacity of both lists; List&lt;T&gt; throws ArgumentOutOfRangeException
        /// if count is below the number of items already added.
        /// </summary>
        public void Reserve(int count)
        {
            attrIds.Capacity = count;
            attrValues.Capacity = count;
        }

        /// <summary>
        /// Entries added after this call are not applied until Apply runs again.
        /// playerInfo.severCharacterData is dereferenced inside every handled case, so it must be
        /// non-null whenever a handled id is present.
        /// </summary>
        public void Apply(PlayerInfo playerInfo)
        {
            CharacterData c = playerInfo.severCharacterData;
            for (int i = 0; i < attrIds.Count; i++)
            {
                // The int id is cast to EquipStatType; any value without a case below reaches the
                // inner default and is ignored.
                EquipStatType id = (EquipStatType)attrIds[i];
                Single storedValue = attrValues[i];
                // Multiplying by the reciprocal divides by the stat's factor: a stored value of
                // 1500 with a factor of 100 gives statValue 1500 * 0.01 = 15.
                Single statValue = storedValue * (1f / EquipStatTypeConfig.GetStatValueFactor((int)id));
                switch (id)
                {
                    // Health and mana use the seven-argument Redefine and pass the scaled value as
                    // both the second and third arguments; every other stat uses the
                    // three-argument form with 1 and 0.
                    case EquipStatType.MaxHealthPoint:
                        c.HealthPoint.Redefine(0f, statValue, statValue, 1f, 0f, 1f, 0f);
                        // Each case ends with continue, which moves straight on to the next pair.
                        continue;
                    case EquipStatType.MaxMagicPoint:
                        c.MagicPoint.Redefine(0f, statValue, statValue, 1f, 0f, 1f, 0f);
                        continue;
                    case EquipStatType.AttackPoint:
                        c.AttackPoint.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.ArmorPoint:
                        c.ArmorPoint.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.CriticalHitChance:
                        c.CriticalHitChance.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.CriticalHitDamage:
                        c.CriticalHitDamage.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.BlockChance:
                        c.BlockChance.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.BlockDamage:
                        c.BlockDamage.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.RealMoveSpeed:
                        c.RealMoveSpeed.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackSpeed:
                        c.AttackSpeed.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.SkillCostRate:
                        c.SkillCostRate.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.SkillCoolSpeed:
                        c.SkillCoolSpeed.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.RestoreHealth:
                        c.RestoreHealth.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.RestoreMagic:
                        c.RestoreMagic.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackRestoreHealth:
                        c.AttackRestoreHealth.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackRestoreMagic:
                        c.AttackRestoreMagic.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.DamageBonus:
                        c.DamageBonus.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.DamageReduction:
                        c.DamageReduction.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.CriticalHitChanceRating:
                        c.CriticalHitChanceRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.CriticalHitDamageRating:
                        c.CriticalHitDamageRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.BlockChanceRating:
                        c.BlockChanceRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.BlockDamageRating:
                        c.BlockDamageRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackSpeedRating:
                        c.AttackSpeedRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.SkillCostRateRating:
                        c.SkillCostRateRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.SkillCoolSpeedRating:
                        c.SkillCoolSpeedRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackPointRating:
                        c.AttackPointRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackRestoreHealthRate:
                        c.AttackRestoreHealthRate.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackRestoreHealthRating:
                        c.AttackRestoreHealthRating.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.CriticalHitChanceRatingPercent:
                        c.CriticalHitChanceRatingPercent.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.CriticalHitDamageRatingPercent:
                        c.CriticalHitDamageRatingPercent.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackSpeedRatingPercent:
                        c.AttackSpeedRatingPercent.Redefine(statValue, 1f, 0f);
                        continue;
                    case EquipStatType.AttackPointRatingPercent:
                        c.AttackPointRatingPercent.Redefine(statValue, 1f, 0f);
                        continue;
                    // A positive element value also sets MainElement. If several element stats are
                    // positive, the one that comes last in attrIds wins: ice followed by fire
                    // leaves Fire.
                    case EquipStatType.IceElement:
                        c.IceElement.Redefine(statValue, 1f, 0f);
                        // A zero or negative value still redefines the element stat but leaves
                        // MainElement untouched.
                        if (statValue > 0f)
                        {
                            c.MainElement = ElementType.Ice;
                        }
                        continue;
                    case EquipStatType.FireElement:
                        c.FireElement.Redefine(statValue, 1f, 0f);
                        if (statValue > 0f)
                        {
                            c.MainElement = ElementType.Fire;
                        }
                        continue;
                    case EquipStatType.ThunderElement:
                        c.ThunderElement.Redefine(statValue, 1f, 0f);
                        if (statValue > 0f)
                        {
                            c.MainElement = ElementType.LIGHTY;
                        }
                        continue;
                    // Ids not handled above reach this nested switch, which covers the three
                    // player bonus percentages and ignores everything else.
                    default:
                        switch (id)
                        {
                            // The PlayerXBonusPercent ids write the shorter percent stats; for
                            // example PlayerAttackPointBonusPercent writes AttackPointPercent.
                            case EquipStatType.PlayerMaxHealthPointBonusPercent:
                                c.MaxHealthPointPercent.Redefine(statValue, 1f, 0f);
                                break;
                            case EquipStatType.PlayerAttackPointBonusPercent:
                                c.AttackPointPercent.Redefine(statValue, 1f, 0f);
                                break;
                            case EquipStatType.PlayerArmorPointBonusPercent:
                                c.ArmorPointPercent.Redefine(statValue, 1f, 0f);
                                break;
                            // Unknown ids are skipped without error.
                            default:
                                continue;
                        }
                        // Leaves the outer switch after a percent stat, and the loop then goes on
                        // to the next pair just as continue would.
                        break;
                }
            }
        }
    }
}
