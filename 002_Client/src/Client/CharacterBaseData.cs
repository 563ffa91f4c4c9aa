/*
 * Accumulates a character's combat stats as float totals and derives the values that combat code
 * reads from them. The protected __Add helpers pull stats from equipment and socketed gems,
 * item-set bonuses, spells and pet resonance templates. Each turns a stat type into an
 * EquipStatType and passes it to __AddStat, which adds it to one field; __MultiplyStat scales a
 * field in place. Properties combine a base field with a rating converted by _Convert for _career
 * and _level, then multiply by (1 + an addition field). No method here clears the fields, so every
 * add stacks on earlier ones.
 */
namespace Client
{
    using Client.Stock;
    using Metadata;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Holds state and arithmetic only: _career and _level are read here but never assigned, so
    /// whatever holds the instance must set them before converted values mean anything.
    /// </summary>
    public class CharacterBaseData
    {
        /// <summary>
        /// Flat totals, each starting at 0 and grown by __AddStat. Each stat type maps to exactly
        /// one field, and GetStatValue returns these fields without change.
        /// </summary>
        protected float max_health_point;
        protected float max_magic_point;
        protected float attack_point;
        protected float armor_point;
        protected float critical_hit_chance;
        protected float critical_hit_damage;
        protected float block_chance;
        protected float block_damage;
        /// <summary>
        /// No method in this class writes base_move_speed; MoveSpeed stats go to current_move_speed
        /// instead, and BaseMoveSpeed returns this field as it stands.
        /// </summary>
        protected float base_move_speed;
        protected float current_move_speed;
        protected float attack_speed;
        protected float skill_cost_rate;
        protected float skill_cool_speed;
        protected float restore_health;
        protected float restore_magic;
        protected float attack_restore_health;
        protected float attack_restore_magic;
        protected float damage_bonus;
        protected float damage_reduction;
        /// <summary>
        /// Rating fields do not enter combat values directly: the matching property passes them
        /// through _Convert. For example, CriticalHitChance adds the converted
        /// critical_hit_chance_rating to critical_hit_chance.
        /// </summary>
        protected float critical_hit_chance_rating;
        protected float critical_hit_damage_rating;
        protected float block_chance_rating;
        protected float block_damage_rating;
        protected float attack_speed_rating;
        protected float skill_cost_rate_rating;
        protected float skill_cool_speed_rating;
        protected float attack_point_rating;
        protected float attack_restore_health_rate;
        protected float attack_restore_health_rating;
        /// <summary>
        /// Element totals get no conversion or multiplier and go into GetCombatPower as stored.
        /// </summary>
        protected float ice_element;
        protected float fire_element;
        protected float thunder_element;
        /// <summary>
        /// Addition fields are fractions applied as a (1 + x) multiplier by the properties, so 0
        /// leaves a value unchanged and 0.25 raises it by a quarter; e.g. MaxHealthPoint is
        /// max_health_point * (1 + maxhealth_point_addition).
        /// </summary>
        protected float maxhealth_point_addition;
        protected float attack_point_addition;
        protected float armor_point_addition;
        protected float critical_hit_chance_rating_addition;
        protected float critical_hit_damage_rating_addition;
        protected float attack_speed_rating_addition;
        protected float attack_point_rating_addition;
        /// <summary>
        /// Both values go into every _Convert call, so changing either changes all converted
        /// ratings on the next read without touching the stored totals.
        /// </summary>
        protected int _level;
        protected int _career;

        /// <summary>
        /// Public route into __AddStat with the same rules: zero and NaN values are ignored, and
        /// types without a case are dropped.
        /// </summary>
        public void AddStat(EquipStatType stattype, float statvalue)
        {
            this.__AddStat(stattype, statvalue);
        }
        /// <summary>
        /// Sums weighted stats into one integer score. Each term is truncated to int on its own, so
        /// a stat worth less than one point adds nothing: rate 0.3 on value 3 gives (int)0.9 = 0.
        /// </summary>
        public int GetCombatPower()
        {
            int power = 0;
            // HealthPoint and ArmorPoint use the addition-scaled values. The AttackPoint term
            // already includes the converted attack rating, and the AttackPointRating term
            // separately weights the addition-scaled rating.
            power += this.__GetCombatPower(EquipStatType.HealthPoint, this.MaxHealthPoint);
            power += this.__GetCombatPower(EquipStatType.AttackPoint, this.AttackPoint);
            power += this.__GetCombatPower(EquipStatType.ArmorPoint, this.ArmorPoint);
            power += this.__GetCombatPower(EquipStatType.CriticalHitChanceRating, this.CriticalHitChanceRating);
            power += this.__GetCombatPower(EquipStatType.CriticalHitDamageRating, this.CriticalHitDamageRating);
            power += this.__GetCombatPower(EquipStatType.BlockChanceRating, this.BlockChanceRating);
            power += this.__GetCombatPower(EquipStatType.BlockDamageRating, this.BlockDamageRating);
            power += this.__GetCombatPower(EquipStatType.AttackSpeedRating, this.AttackSpeedRating);
            power += this.__GetCombatPower(EquipStatType.AttackPointRating, this.AttackPointRating);
            power += this.__GetCombatPower(EquipStatType.Ice, this.IceElement);
            power += this.__GetCombatPower(EquipStatType.Fire, this.FireElement);
            power += this.__GetCombatPower(EquipStatType.Thunder, this.ThunderElement);
            // Only these twelve stats count; magic, move speed, skill, restore and plain chance
            // stats never enter the score.
            return power;
        }
        /// <summary>
        /// Returns the stored total with no conversion or addition applied: with max_health_point
        /// 1000 and maxhealth_point_addition 0.2, HealthPoint gives 1000.
        /// </summary>
        public float GetStatValue(EquipStatType stateType)
        {
            switch (stateType)
            {
                case EquipStatType.HealthPoint:
                    return this.max_health_point;

                case EquipStatType.MagicPoint:
                    return this.max_magic_point;

                case EquipStatType.AttackPoint:
                    return this.attack_point;

                case EquipStatType.ArmorPoint:
                    return this.armor_point;

                case EquipStatType.CriticalHitChance:
                    return this.critical_hit_chance;

                case EquipStatType.CriticalHitDamage:
                    return this.critical_hit_damage;

                case EquipStatType.BlockChance:
                    return this.block_chance;

                case EquipStatType.BlockDamage:
                    return this.block_damage;

                // MoveSpeed reads current_move_speed; no stat type reads base_move_speed.
                case EquipStatType.MoveSpeed:
                    return this.current_move_speed;

                case EquipStatType.AttackSpeed:
                    return this.attack_speed;

                case EquipStatType.SkillCostRate:
                    return this.skill_cost_rate;

                case EquipStatType.SkillCoolSpeed:
                    return this.skill_cool_speed;

                case EquipStatType.RestoreHealth:
                    return this.restore_health;

                case EquipStatType.RestoreMagic:
                    return this.restore_magic;

                case EquipStatType.AttackRestoreHealth:
                    return this.attack_restore_health;

                case EquipStatType.AttackRestoreMagic:
                    return this.attack_restore_magic;

                case EquipStatType.DamageBonus:
                    return this.damage_bonus;

                case EquipStatType.DamageReduction:
                    return this.damage_reduction;

                case EquipStatType.CriticalHitChanceRating:
                    return this.critical_hit_chance_rating;

                case EquipStatType.CriticalHitDamageRating:
                    return this.critical_hit_damage_rating;

                case EquipStatType.BlockChanceRating:
                    return this.block_chance_rating;

                case EquipStatType.BlockDamageRating:
                    return this.block_damage_rating;

                case EquipStatType.AttackSpeedRating:
                    return this.attack_speed_rating;

                case EquipStatType.SkillCostRateRating:
                    return this.skill_cost_rate_rating;

                case EquipStatType.SkillCoolSpeedRating:
                    return this.skill_cool_speed_rating;

                case EquipStatType.AttackPointRating:
                    return this.attack_point_rating;

                case EquipStatType.AttackRestoreHealthRate:
                    return this.attack_restore_health_rate;

                case EquipStatType.AttackRestoreHealthRating:
                    return this.attack_restore_health_rating;

                case EquipStatType.Ice:
                    return this.ice_element;

                case EquipStatType.Fire:
                    return this.fire_element;

                case EquipStatType.Thunder:
                    return this.thunder_element;

                case EquipStatType.CriticalHitChanceRatingAddition:
                    return this.critical_hit_chance_rating_addition;

                case EquipStatType.CriticalHitDamageRatingAddition:
                    return this.critical_hit_damage_rating_addition;

                case EquipStatType.AttackSpeedRatingAddition:
                    return this.attack_speed_rating_addition;

                case EquipStatType.AttackPointRatingAddition:
                    return this.attack_point_rating_addition;

                case EquipStatType.MaxHealthPointAddition:
                    return this.maxhealth_point_addition;

                case EquipStatType.AttackPointAddition:
                    return this.attack_point_addition;

                case EquipStatType.ArmorPointAddition:
                    return this.armor_point_addition;
            }
            // Types with no case, including clamped values that match nothing, read as 0.
            return 0f;
        }
        /// <summary>
        /// Same switch as GetStatValue but through the properties, so ratings are converted and
        /// additions multiplied in; the example above gives 1200 here instead of 1000.
        /// </summary>
        public float GetFightStatValue(EquipStatType stateType)
        {
            switch (stateType)
            {
                case EquipStatType.HealthPoint:
                    return this.MaxHealthPoint;

                case EquipStatType.MagicPoint:
                    return this.MaxMagicPoint;

                case EquipStatType.AttackPoint:
                    return this.AttackPoint;

                case EquipStatType.ArmorPoint:
                    return this.ArmorPoint;

                case EquipStatType.CriticalHitChance:
                    return this.CriticalHitChance;

                case EquipStatType.CriticalHitDamage:
                    return this.CriticalHitDamage;

                case EquipStatType.BlockChance:
                    return this.BlockChance;

                case EquipStatType.BlockDamage:
                    return this.BlockDamage;

                case EquipStatType.MoveSpeed:
                    return this.CurrentMoveSpeed;

                case EquipStatType.AttackSpeed:
                    return this.AttackSpeed;

                case EquipStatType.SkillCostRate:
                    return this.SkillCostRate;

                case EquipStatType.SkillCoolSpeed:
                    return this.SkillCoolSpeed;

                case EquipStatType.RestoreHealth:
                    return this.RestoreHealth;

                case EquipStatType.RestoreMagic:
                    return this.RestoreMagic;

                case EquipStatType.AttackRestoreHealth:
                    return this.AttackRestoreHealth;

                case EquipStatType.AttackRestoreMagic:
                    return this.AttackRestoreMagic;

                case EquipStatType.DamageBonus:
                    return this.DamageBonus;

                case EquipStatType.DamageReduction:
                    return this.DamageReduction;

                case EquipStatType.CriticalHitChanceRating:
                    return this.CriticalHitChanceRating;

                case EquipStatType.CriticalHitDamageRating:
                    return this.CriticalHitDamageRating;

                case EquipStatType.BlockChanceRating:
                    return this.BlockChanceRating;

                case EquipStatType.BlockDamageRating:
                    return this.BlockDamageRating;

                case EquipStatType.AttackSpeedRating:
                    return this.AttackSpeedRating;

                case EquipStatType.SkillCostRateRating:
                    return this.SkillCostRateRating;

                case EquipStatType.SkillCoolSpeedRating:
                    return this.SkillCoolSpeedRating;

                case EquipStatType.AttackPointRating:
                    return this.AttackPointRating;

                case EquipStatType.AttackRestoreHealthRate:
                    return this.AttackRestoreHealthRate;

                case EquipStatType.AttackRestoreHealthRating:
                    return this.AttackRestoreHealthRating;

                case EquipStatType.Ice:
                    return this.IceElement;

                case EquipStatType.Fire:
                    return this.FireElement;

                case EquipStatType.Thunder:
                    return this.ThunderElement;

                case EquipStatType.CriticalHitChanceRatingAddition:
                    return this.CriticalHitChanceRatingAddition;

                case EquipStatType.CriticalHitDamageRatingAddition:
                    return this.CriticalHitDamageRatingAddition;

                case EquipStatType.AttackSpeedRatingAddition:
                    return this.AttackSpeedRatingAddition;

                case EquipStatType.AttackPointRatingAddition:
                    return this.AttackPointRatingAddition;

                case EquipStatType.MaxHealthPointAddition:
                    return this.MaxHealthPointAddition;

                case EquipStatType.AttackPointAddition:
                    return this.AttackPointAddition;

                case EquipStatType.ArmorPointAddition:
                    return this.ArmorPointAddition;
            }
            // Unlisted types read as 0 here as well.
            return 0f;
        }
        /// <summary>
        /// Adds every stat an equipment item carries: base stats, then random stats, then each
        /// socketed gem's stats. A null item adds nothing.
        /// </summary>
        protected void __AddEquipData(EquipItem equip)
        {
            if (equip != null)
            {
                // Both stat arrays are read without a null check, so they must exist. Each value
                // is converted to float, and a zero then gets dropped by __AddStat.
                EquipStat[] baseStats = equip.GetBaseStats();
                int i = 0;
                while (i < baseStats.Length)
                {
                    this.__AddStat(baseStats[i].type, (float)baseStats[i].value);
                    i++;
                }
                EquipStat[] randomStats = equip.GetRandomStats();
                for (int j = 0; j < randomStats.Length; j++)
                {
                    this.__AddStat(randomStats[j].type, (float)randomStats[j].value);
                }
                // Holes are read by index from 0 up to GetHoleCount, which is evaluated again on
                // each pass.
                for (int k = 0; k < equip.GetHoleCount(); k++)
                {
                    int gemID = equip.GetGemID(k);
                    // Gem ID 0 marks an empty hole and skips the lookup. A template that is
                    // missing or is not a PropsItemTemplate also becomes null and is skipped.
                    PropsItemTemplate template = (gemID == 0) ? null : ItemBaseTemplate.GetTemplate(gemID) as PropsItemTemplate;
                    if (template != null)
                    {
                        // The item's own equip_type chooses which pair of gem stats applies, so
                        // the same gem can give different stats in different items.
                        int equip_type = equip.GetTemplate().equip_type;
                        // Value 2 uses the gem's weapon stats and 1 its armor stats; any other
                        // equip_type gets nothing from its gems.
                        if (equip_type == 2)
                        {
                            // Stat types are clamped to 0..1027 before the cast, so -3 becomes 0
                            // and 5000 becomes 1027; a clamped value with no case in __AddStat is
                            // then ignored.
                            this.__AddStat((EquipStatType)Math.Min(Math.Max(template.weapon_stat_type1, 0), 1027), template.weapon_stat_value1);
                            this.__AddStat((EquipStatType)Math.Min(Math.Max(template.weapon_stat_type2, 0), 1027), template.weapon_stat_value2);
                        }
                        else if (equip_type == 1)
                        {
                            this.__AddStat((EquipStatType)Math.Min(Math.Max(template.armor_stat_type1, 0), 1027), template.armor_stat_value1);
                            this.__AddStat((EquipStatType)Math.Min(Math.Max(template.armor_stat_type2, 0), 1027), template.armor_stat_value2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies item-set bonuses for one career. Each ItemsetCount pairs a set ID with the
        /// number of its pieces worn, and each entry in the list is applied, duplicates included.
        /// </summary>
        protected void __AddEquipItemsetData(List<ItemsetCount> itemsets, CareerType careerType)
        {
            foreach (ItemsetCount count in itemsets)
            {
                ItemSetTemplate template = MetadataManager.Instance.GetTemplate<ItemSetTemplate>(count.id);
                // A missing set template is logged and skipped, so the remaining sets still apply.
                if (template == null)
                {
                    global::Console.Error.WriteLine("ItemSetTemplate {0} not found", new object[] { count.id });
                }
                else
                {
                    // Bonuses are filtered by career through GetCareerStats, keyed by the enum's
                    // integer value.
                    foreach (ItemSetTemplate.Stat stat in template.GetCareerStats((int)careerType))
                    {
                        // A bonus applies once the worn count reaches its piece threshold, and
                        // every reached threshold adds. With count 3, the 2-piece and 3-piece
                        // bonuses both apply and a 4-piece bonus does not; stat_type 0 is skipped.
                        if ((count.count >= stat.piece) && (stat.stat_type != 0))
                        {
                            // Same 0..1027 clamp as the gem stats.
                            EquipStatType stattype = (EquipStatType)Math.Min(Math.Max(stat.stat_type, 0), 1027);
                            float statvalue = stat.stat_value;
                            this.__AddStat(stattype, statvalue);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a spell's stats from the table chosen by what the spell is equipped on:
        /// GetStatsForRole for Player, GetStatsForPet for Pet. A null spell adds nothing.
        /// </summary>
        protected void __AddSpellData(Spell spell)
        {
            if (spell != null)
            {
                SpellAdvancePropertyTemplate.PropertyStat[] statsForRole = null;
                // Other SpellEquipType values leave statsForRole null, so the spell adds nothing.
                switch (spell.EquipType)
                {
                    case SpellEquipType.Player:
                        statsForRole = spell.GetStatsForRole();
                        break;

                    case SpellEquipType.Pet:
                        statsForRole = spell.GetStatsForPet();
                        break;
                }
                if (statsForRole != null)
                {
                    for (int i = 0; i < statsForRole.Length; i++)
                    {
                        SpellAdvancePropertyTemplate.PropertyStat stat = statsForRole[i];
                        // Null entries in the table are skipped.
                        if (stat != null)
                        {
                            // Same 0..1027 clamp as the other sources.
                            EquipStatType stattype = (EquipStatType)Math.Min(Math.Max(stat.stat_type, 0), 1027);
                            this.__AddStat(stattype, stat.stat_value);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds each entry of a pet resonance template's stat_up list. The template and its list
        /// are dereferenced without checks, so both must be non-null.
        /// </summary>
        protected void __AddPlayerPetCombatPowerEchoStat(PlayerPetResonanceStatTemplate resonanceTemplate)
        {
            List<StatUp> statUps = resonanceTemplate.stat_up;
            for (int i = 0; i < statUps.Count; i++)
            {
                StatUp up = statUps[i];
                if (up != null)
                {
                    // Unlike the other sources, stat_type is cast without clamping; a value with
                    // no case in __AddStat is ignored.
                    this.__AddStat((EquipStatType)up.stat_type, up.stat_value);
                }
                else
                {
                    // A null entry is logged, and the loop goes on with the next one.
                    global::Console.Error.WriteLine("PlayerPetResonanceStatTemplate has an empty stat_up entry");
                }
            }
        }
        /// <summary>
        /// Weights one stat by the rate of the StatRateTemplate whose ID equals the stat type's
        /// integer value. The product is truncated toward zero, so rate 1.5 and value 7 give 10.
        /// </summary>
        protected int __GetCombatPower(EquipStatType statType, float statValue)
        {
            int id = (int) statType;
            StatRateTemplate template = MetadataManager.Instance.GetTemplate<StatRateTemplate>(id);
            if (template != null)
            {
                return (int) (template.rate * statValue);
            }
            // Stats without a rate template contribute nothing.
            return 0;
        }
        /// <summary>
        /// Adds the value to the one field matching the stat type; types without a case are dropped
        /// without error.
        /// </summary>
        protected void __AddStat(EquipStatType stattype, float statvalue)
        {
            // Passes for every nonzero value, since no nonzero float is smaller in magnitude than
            // this bound. Zero of either sign and NaN fail both tests and change nothing.
            if ((statvalue >= 1.401298E-45f) || (statvalue <= -1.401298E-45f))
            {
                switch (stattype)
                {
                    // HealthPoint feeds max_health_point, the base that MaxHealthPoint scales by
                    // maxhealth_point_addition.
                    case EquipStatType.HealthPoint:
                        this.max_health_point += statvalue;
                        return;

                    case EquipStatType.MagicPoint:
                        this.max_magic_point += statvalue;
                        return;

                    case EquipStatType.AttackPoint:
                        this.attack_point += statvalue;
                        return;

                    case EquipStatType.ArmorPoint:
                        this.armor_point += statvalue;
                        return;

                    case EquipStatType.CriticalHitChance:
                        this.critical_hit_chance += statvalue;
                        return;

                    case EquipStatType.CriticalHitDamage:
                        this.critical_hit_damage += statvalue;
                        return;

                    case EquipStatType.BlockChance:
                        this.block_chance += statvalue;
                        return;

                    case EquipStatType.BlockDamage:
                        this.block_damage += statvalue;
                        return;

                    // MoveSpeed adds to current_move_speed, not base_move_speed.
                    case EquipStatType.MoveSpeed:
                        this.current_move_speed += statvalue;
                        return;

                    case EquipStatType.AttackSpeed:
                        this.attack_speed += statvalue;
                        return;

                    case EquipStatType.SkillCostRate:
                        this.skill_cost_rate += statvalue;
                        return;

                    case EquipStatType.SkillCoolSpeed:
                        this.skill_cool_speed += statvalue;
                        return;

                    case EquipStatType.RestoreHealth:
                        this.restore_health += statvalue;
                        return;

                    case EquipStatType.RestoreMagic:
                        this.restore_magic += statvalue;
                        return;

                    case EquipStatType.AttackRestoreHealth:
                        this.attack_restore_health += statvalue;
                        return;

                    case EquipStatType.AttackRestoreMagic:
                        this.attack_restore_magic += statvalue;
                        return;

                    case EquipStatType.DamageBonus:
                        this.damage_bonus += statvalue;
                        return;

                    case EquipStatType.DamageReduction:
                        this.damage_reduction += statvalue;
                        return;

                    case EquipStatType.CriticalHitChanceRating:
                        this.critical_hit_chance_rating += statvalue;
                        return;

                    case EquipStatType.CriticalHitDamageRating:
                        this.critical_hit_damage_rating += statvalue;
                        return;

                    case EquipStatType.BlockChanceRating:
                        this.block_chance_rating += statvalue;
                        return;

                    case EquipStatType.BlockDamageRating:
                        this.block_damage_rating += statvalue;
                        return;

                    case EquipStatType.AttackSpeedRating:
                        this.attack_speed_rating += statvalue;
                        return;

                    case EquipStatType.SkillCostRateRating:
                        this.skill_cost_rate_rating += statvalue;
                        return;

                    case EquipStatType.SkillCoolSpeedRating:
                        this.skill_cool_speed_rating += statvalue;
                        return;

                    case EquipStatType.AttackPointRating:
                        this.attack_point_rating += statvalue;
                        return;

                    case EquipStatType.AttackRestoreHealthRate:
                        this.attack_restore_health_rate += statvalue;
                        return;

                    case EquipStatType.AttackRestoreHealthRating:
                        this.attack_restore_health_rating += statvalue;
                        return;

                    case EquipStatType.Ice:
                        this.ice_element += statvalue;
                        return;

                    case EquipStatType.Fire:
                        this.fire_element += statvalue;
                        return;

                    case EquipStatType.Thunder:
                        this.thunder_element += statvalue;
                        return;

                    case EquipStatType.CriticalHitChanceRatingAddition:
                        this.critical_hit_chance_rating_addition += statvalue;
                        return;

                    case EquipStatType.CriticalHitDamageRatingAddition:
                        this.critical_hit_damage_rating_addition += statvalue;
                        return;

                    case EquipStatType.AttackSpeedRatingAddition:
                        this.attack_speed_rating_addition += statvalue;
                        return;

                    case EquipStatType.AttackPointRatingAddition:
                        this.attack_point_rating_addition += statvalue;
                        return;

                    case EquipStatType.MaxHealthPointAddition:
                        this.maxhealth_point_addition += statvalue;
                        return;

                    case EquipStatType.AttackPointAddition:
                        this.attack_point_addition += statvalue;
                        return;

                    case EquipStatType.ArmorPointAddition:
                        this.armor_point_addition += statvalue;
                        return;
                }
            }
        }
        /// <summary>
        /// Scales the stored total for one stat type in place, so attack_point 200 with scalar 1.5
        /// becomes 300. Converted ratings and addition multipliers that a property applies on top
        /// of the field are not scaled.
        /// </summary>
        protected void __MultiplyStat(EquipStatType stattype, float statscalar)
        {
            // Same nonzero test as __AddStat: a scalar of 0 or NaN leaves the field unchanged,
            // while a negative scalar applies and flips the sign.
            if ((statscalar >= 1.401298E-45f) || (statscalar <= -1.401298E-45f))
            {
                // Types without a case are left as they are.
                switch (stattype)
                {
                    case EquipStatType.HealthPoint:
                        this.max_health_point *= statscalar;
                        return;

                    case EquipStatType.MagicPoint:
                        this.max_magic_point *= statscalar;
                        return;

                    case EquipStatType.AttackPoint:
                        this.attack_point *= statscalar;
                        return;

                    case EquipStatType.ArmorPoint:
                        this.armor_point *= statscalar;
                        return;

                    case EquipStatType.CriticalHitChance:
                        this.critical_hit_chance *= statscalar;
                        return;

                    case EquipStatType.CriticalHitDamage:
                        this.critical_hit_damage *= statscalar;
                        return;

                    case EquipStatType.BlockChance:
                        this.block_chance *= statscalar;
                        return;

                    case EquipStatType.BlockDamage:
                        this.block_damage *= statscalar;
                        return;

                    case EquipStatType.MoveSpeed:
                        this.current_move_speed *= statscalar;
                        return;

                    case EquipStatType.AttackSpeed:
                        this.attack_speed *= statscalar;
                        return;

                    case EquipStatType.SkillCostRate:
                        this.skill_cost_rate *= statscalar;
                        return;

                    case EquipStatType.SkillCoolSpeed:
                        this.skill_cool_speed *= statscalar;
                        return;

                    case EquipStatType.RestoreHealth:
                        this.restore_health *= statscalar;
                        return;

                    case EquipStatType.RestoreMagic:
                        this.restore_magic *= statscalar;
                        return;

                    case EquipStatType.AttackRestoreHealth:
                        this.attack_restore_health *= statscalar;
                        return;

                    case EquipStatType.AttackRestoreMagic:
                        this.attack_restore_magic *= statscalar;
                        return;

                    case EquipStatType.DamageBonus:
                        this.damage_bonus *= statscalar;
                        return;

                    case EquipStatType.DamageReduction:
                        this.damage_reduction *= statscalar;
                        return;

                    case EquipStatType.CriticalHitChanceRating:
                        this.critical_hit_chance_rating *= statscalar;
                        return;

                    case EquipStatType.CriticalHitDamageRating:
                        this.critical_hit_damage_rating *= statscalar;
                        return;

                    case EquipStatType.BlockChanceRating:
                        this.block_chance_rating *= statscalar;
                        return;

                    case EquipStatType.BlockDamageRating:
                        this.block_damage_rating *= statscalar;
                        return;

                    case EquipStatType.AttackSpeedRating:
                        this.attack_speed_rating *= statscalar;
                        return;

                    case EquipStatType.SkillCostRateRating:
                        this.skill_cost_rate_rating *= statscalar;
                        return;

                    case EquipStatType.SkillCoolSpeedRating:
                        this.skill_cool_speed_rating *= statscalar;
                        return;

                    case EquipStatType.AttackPointRating:
                        this.attack_point_rating *= statscalar;
                        return;

                    case EquipStatType.AttackRestoreHealthRate:
                        this.attack_restore_health_rate *= statscalar;
                        return;

                    case EquipStatType.AttackRestoreHealthRating:
                        this.attack_restore_health_rating *= statscalar;
                        return;

                    case EquipStatType.Ice:
                        this.ice_element *= statscalar;
                        return;

                    case EquipStatType.Fire:
                        this.fire_element *= statscalar;
                        return;

                    case EquipStatType.Thunder:
                        this.thunder_element *= statscalar;
                        return;

                    case EquipStatType.CriticalHitChanceRatingAddition:
                        this.critical_hit_chance_rating_addition *= statscalar;
                        return;

                    case EquipStatType.CriticalHitDamageRatingAddition:
                        this.critical_hit_damage_rating_addition *= statscalar;
                        return;

                    case EquipStatType.AttackSpeedRatingAddition:
                        this.attack_speed_rating_addition *= statscalar;
                        return;

                    case EquipStatType.AttackPointRatingAddition:
                        this.attack_point_rating_addition *= statscalar;
                        return;

                    case EquipStatType.MaxHealthPointAddition:
                        this.maxhealth_point_addition *= statscalar;
                        return;

                    case EquipStatType.AttackPointAddition:
                        this.attack_point_addition *= statscalar;
                        return;

                    case EquipStatType.ArmorPointAddition:
                        this.armor_point_addition *= statscalar;
                        return;
                }
            }
        }
        /// <summary>
        /// Turns a rating into its effective value through CombatRatingTemplate2, keyed by the
        /// stat's integer value, the career and the level; every converted property goes through
        /// here.
        /// </summary>
        protected static float _Convert(EquipStatType stat_type, float value, int career, int level)
        {
            return CombatRatingTemplate2.ConvertCombatRatingStat((int) stat_type, value, career, level);
        }
        /// <summary>
        /// Base chance plus converted rating, then scaled by (1 +
        /// critical_hit_chance_rating_addition). Base 0.05, a conversion result of 0.10 and an
        /// addition of 0.2 give 0.15 * 1.2 = 0.18.
        /// </summary>
        public float CriticalHitChance
        {
            get
            {
                return ((this.critical_hit_chance + _Convert(EquipStatType.CriticalHitChanceRating, this.CriticalHitChanceRating, this._career, this._level)) * (1f + this.critical_hit_chance_rating_addition));
            }
        }
        /// <summary>
        /// Same shape as CriticalHitChance, using the critical damage fields.
        /// </summary>
        public float CriticalHitDamage
        {
            get
            {
                return ((this.critical_hit_damage + _Convert(EquipStatType.CriticalHitDamageRating, this.CriticalHitDamageRating, this._career, this._level)) * (1f + this.critical_hit_damage_rating_addition));
            }
        }
        /// <summary>
        /// Base plus converted rating with no addition multiplier; BlockDamage, AttackSpeed,
        /// SkillCostRate and SkillCoolSpeed below follow the same pattern.
        /// </summary>
        public float BlockChance
        {
            get
            {
                return (this.block_chance + _Convert(EquipStatType.BlockChanceRating, this.BlockChanceRating, this._career, this._level));
            }
        }
        public float BlockDamage
        {
            get
            {
                return (this.block_damage + _Convert(EquipStatType.BlockDamageRating, this.BlockDamageRating, this._career, this._level));
            }
        }
        /// <summary>
        /// The rating given to _Convert is already scaled by attack_speed_rating_addition, so
        /// rating 80 with addition 0.25 is converted as 100.
        /// </summary>
        public float AttackSpeed
        {
            get
            {
                return (this.attack_speed + _Convert(EquipStatType.AttackSpeedRating, this.AttackSpeedRating, this._career, this._level));
            }
        }
        public float SkillCostRate
        {
            get
            {
                return (this.skill_cost_rate + _Convert(EquipStatType.SkillCostRateRating, this.SkillCostRateRating, this._career, this._level));
            }
        }
        public float SkillCoolSpeed
        {
            get
            {
                return (this.skill_cool_speed + _Convert(EquipStatType.SkillCoolSpeedRating, this.SkillCoolSpeedRating, this._career, this._level));
            }
        }
        /// <summary>
        /// Two multipliers stack here. The rating is scaled by attack_point_rating_addition before
        /// conversion, and its sum with attack_point is then scaled by attack_point_addition;
        /// attack_point 100 plus a converted 20, with addition 0.1, gives 132.
        /// </summary>
        public float AttackPoint
        {
            get
            {
                return ((this.attack_point + _Convert(EquipStatType.AttackPointRating, this.AttackPointRating, this._career, this._level)) * (1f + this.AttackPointAddition));
            }
        }
        public float AttackRestoreHealthRate
        {
            get
            {
                return this.attack_restore_health_rate;
            }
        }
        /// <summary>
        /// Converts the addition-scaled ArmorPoint under the ArmorPoint stat ID rather than a
        /// rating ID.
        /// </summary>
        public float ArmorDamageReduction
        {
            get
            {
                return _Convert(EquipStatType.ArmorPoint, this.ArmorPoint, this._career, this._level);
            }
        }
        /// <summary>
        /// max_health_point 1000 with maxhealth_point_addition 0.2 gives 1200; an addition of -1
        /// gives 0.
        /// </summary>
        public float MaxHealthPoint
        {
            get
            {
                return (this.max_health_point * (1f + this.maxhealth_point_addition));
            }
        }
        public float MaxMagicPoint
        {
            get
            {
                return this.max_magic_point;
            }
        }
        /// <summary>
        /// Scaled the same way, by armor_point_addition.
        /// </summary>
        public float ArmorPoint
        {
            get
            {
                return (this.armor_point * (1f + this.armor_point_addition));
            }
        }
        public float BaseMoveSpeed
        {
            get
            {
                return this.base_move_speed;
            }
        }
        public float CurrentMoveSpeed
        {
            get
            {
                return this.current_move_speed;
            }
        }
        public float RestoreHealth
        {
            get
            {
                return this.restore_health;
            }
        }
        public float RestoreMagic
        {
            get
            {
                return this.restore_magic;
            }
        }
        public float AttackRestoreHealth
        {
            get
            {
                return this.attack_restore_health;
            }
        }
        public float AttackRestoreMagic
        {
            get
            {
                return this.attack_restore_magic;
            }
        }
        public float DamageBonus
        {
            get
            {
                return this.damage_bonus;
            }
        }
        public float DamageReduction
        {
            get
            {
                return this.damage_reduction;
            }
        }
        public float CriticalHitChanceRating
        {
            get
            {
                return this.critical_hit_chance_rating;
            }
        }
        public float CriticalHitDamageRating
        {
            get
            {
                return this.critical_hit_damage_rating;
            }
        }
        public float BlockChanceRating
        {
            get
            {
                return this.block_chance_rating;
            }
        }
        public float BlockDamageRating
        {
            get
            {
                return this.block_damage_rating;
            }
        }
        /// <summary>
        /// This scaled value, not the raw field, is what AttackSpeed converts, what GetCombatPower
        /// weights and what GetStatValue does not return.
        /// </summary>
        public float AttackSpeedRating
        {
            get
            {
                return (this.attack_speed_rating * (1f + this.attack_speed_rating_addition));
            }
        }
        public float SkillCostRateRating
        {
            get
            {
                return this.skill_cost_rate_rating;
            }
        }
        public float SkillCoolSpeedRating
        {
            get
            {
                return this.skill_cool_speed_rating;
            }
        }
        /// <summary>
        /// Scaled by attack_point_rating_addition; AttackPoint converts this value, and
        /// GetCombatPower weights it on its own as well.
        /// </summary>
        public float AttackPointRating
        {
            get
            {
                return (this.attack_point_rating * (1f + this.attack_point_rating_addition));
            }
        }
        public float AttackRestoreHealthRating
        {
            get
            {
                return this.attack_restore_health_rating;
            }
        }
        public float IceElement
        {
            get
            {
                return this.ice_element;
            }
        }
        public float FireElement
        {
            get
            {
                return this.fire_element;
            }
        }
        public float ThunderElement
        {
            get
            {
                return this.thunder_element;
            }
        }
        /// <summary>
        /// The addition getters from here on return the raw fractions; the multiplied results come
        /// from the properties that use them.
        /// </summary>
        public float MaxHealthPointAddition
        {
            get
            {
                return this.maxhealth_point_addition;
            }
        }
        public float AttackPointAddition
        {
            get
            {
                return this.attack_point_addition;
            }
        }
        public float ArmorPointAddition
        {
            get
            {
                return this.armor_point_addition;
            }
        }
        public float CriticalHitChanceRatingAddition
        {
            get
            {
                return this.critical_hit_chance_rating_addition;
            }
        }
        public float CriticalHitDamageRatingAddition
        {
            get
            {
                return this.critical_hit_damage_rating_addition;
            }
        }
        public float AttackSpeedRatingAddition
        {
            get
            {
                return this.attack_speed_rating_addition;
            }
        }
        public float AttackPointRatingAddition
        {
            get
            {
                return this.attack_point_rating_addition;
            }
        }
    }
}
