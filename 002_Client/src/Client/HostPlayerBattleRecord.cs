/*
 * Tracks the host player's own battle numbers between OnStatisticsStart and OnStatisticsStop.
 * Start snapshots the base stats and cast events bump counters. Each damage event in which the
 * host (ID 0) is caster or receiver updates attack or defence totals, and samples live stats into
 * running maxima and a health minimum. Fractional stats are stored as longs scaled by 100000.
 * Results stay in the public fields after stopping; OnStatisticsReset zeroes them and should run
 * before each start, because it seeds MinHealthPoint.
 */
using System;
using Client;
using Client.Character;
using Unique.Skill;
using UnityEngine;

namespace Client
{
    public class HostPlayerBattleRecord : IBattleStatisticsListener
    {
        /// <summary>
        /// Snapshot taken by OnStatisticsStart. Whole-number stats are truncated to long;
        /// fractional ones are first multiplied by _RealFactor.
        /// </summary>
        public long BaseHealthPoint;
        public long BaseAttackPoint;
        public long BaseArmorPoint;
        public long BaseCriticalHitChance;
        public long BaseCriticalHitDamage;
        public long BaseBlockChance;
        public long BaseBlockDamage;
        public long BaseMoveSpeed;
        public long BaseAttackSpeed;

        public long BaseSkillCostRate;
        public long BaseSkillCoolSpeed;
        public long BaseRestoreHealth;
        public long BaseRestoreMagic;
        public long BaseAttackRestoreHealthRate;
        public long BaseAttackRestoreHealth;
        public long BaseAttackRestoreMagic;
        public long BaseDamageBonus;
        public long BaseDamageReduction;

        /// <summary>
        /// Running extremes, sampled from the host's live variables whenever the host deals or
        /// takes damage; scaled like the base fields.
        /// </summary>
        public long MaxHealthPoint;
        public long MinHealthPoint;
        public long MaxDamageBonus;
        public long MaxTotalDamageBonus;
        public long MaxCriticalHitChance;
        public long MaxCriticalHitDamage;
        public long MaxBlockChance;
        public long MaxBlockDamage;

        /// <summary>
        /// Counts of cast events received while started; the records' contents are not read.
        /// </summary>
        public long SkillCastCount = 0;
        public long PassiveSkillCastCount = 0;

        /// <summary>
        /// Attack-side maxima over damage the host dealt; MaxSkillRate is scaled by _RealFactor.
        /// </summary>
        public long MaxAttackPoint = 0;
        public int MaxSkillRate = 0;
        public int MaxSkillAdditional = 0;
        public long MaxAttack = 0;

        /// <summary>
        /// Host as attacker: hits dealt, critical hits, total damage and largest single hit.
        /// </summary>
        public long AttackDamageCount = 0;
        public long CriticalCount = 0;
        public long TotalAttackDamage = 0;
        public long MaxAttackDamage = 0;

        /// <summary>
        /// Host as target: hits taken, blocked hits, total damage and largest single hit.
        /// </summary>
        public long DamageCount = 0;
        public long BlockCount = 0;
        public long TotalDamage = 0;
        public long MaxDamage = 0;

        private bool _started = false;
        /// <summary>
        /// Scale for fractional values kept as integers, keeping five decimal places: 0.25 becomes
        /// 25000 and 1.5 becomes 150000.
        /// </summary>
        private static int _RealFactor = 100000;

        /// <summary>
        /// _started is set before the stats are read, so counting begins even without a host
        /// player; the base fields then keep their earlier values.
        /// </summary>
        public void OnStatisticsStart()
        {
            _started = true;
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            if (hostPlayer != null)
            {
                CharacterData data = hostPlayer.GetCharacterData();
                BaseHealthPoint = (long) data.HealthPoint.Value;
                BaseAttackPoint = (long) data.AttackPoint.Value;
                BaseArmorPoint = (long) data.ArmorPoint.Value;
                // Example: a crit chance of 0.125 is stored as 12500; the cast drops anything
                // beyond five decimals.
                BaseCriticalHitChance = (long) (data.CriticalHitChance.Value * _RealFactor);
                BaseCriticalHitDamage = (long) (data.CriticalHitDamage.Value * _RealFactor);
                BaseBlockChance = (long) (data.BlockChance.Value * _RealFactor);
                BaseBlockDamage = (long) (data.BlockDamage.Value * _RealFactor);
                // Move speed uses RealMoveSpeed's Basic value rather than its Value.
                BaseMoveSpeed = (long) (data.RealMoveSpeed.Basic * _RealFactor);
                BaseAttackSpeed = (long) (data.AttackSpeed.Value * _RealFactor);
                BaseSkillCostRate = (long) (data.SkillCostRate.Value * _RealFactor);
                BaseSkillCoolSpeed = (long) (data.SkillCoolSpeed.Value * _RealFactor);
                BaseRestoreHealth = (long) (data.RestoreHealth.Value);
                BaseRestoreMagic = (long) (data.RestoreMagic.Value);
                BaseAttackRestoreHealthRate = (long) (data.AttackRestoreHealthRate.Value * _RealFactor);
                BaseAttackRestoreHealth = (long) data.AttackRestoreHealth.Value;
                BaseAttackRestoreMagic = (long) data.AttackRestoreMagic.Value;
                BaseDamageBonus = (long) (data.DamageBonus.Value * _RealFactor);
                BaseDamageReduction = (long) (data.DamageReduction.Value * _RealFactor);
            }
        }

        /// <summary>
        /// Only stops counting; the gathered figures stay readable.
        /// </summary>
        public void OnStatisticsStop()
        {
            _started = false;
        }

        public void OnStatisticsReset()
        {
            BaseHealthPoint = 0;
            BaseAttackPoint = 0;
            BaseArmorPoint = 0;
            BaseCriticalHitChance = 0;
            BaseCriticalHitDamage = 0;
            BaseBlockChance = 0;
            BaseBlockDamage = 0;
            BaseMoveSpeed = 0;
            BaseAttackSpeed = 0;
            BaseSkillCostRate = 0;
            BaseSkillCoolSpeed = 0;
            BaseRestoreHealth = 0;
            BaseRestoreMagic = 0;
            BaseAttackRestoreHealthRate = 0;
            BaseAttackRestoreHealth = 0;
            BaseAttackRestoreMagic = 0;
            BaseDamageBonus = 0;
            BaseDamageReduction = 0;

            MaxHealthPoint = 0;
            // Seeded high so the first Math.Min in _UpdateHostPlayerRecord takes the real health.
            // Left at the field's default of 0, the minimum would stay 0.
            MinHealthPoint = int.MaxValue;
            MaxDamageBonus = 0;
            MaxTotalDamageBonus = 0;
            MaxCriticalHitChance = 0;
            MaxCriticalHitDamage = 0;
            MaxBlockChance = 0;
            MaxBlockDamage = 0;

            SkillCastCount = 0;
            PassiveSkillCastCount = 0;

            MaxAttackPoint = 0;
            MaxSkillRate = 0;
            MaxSkillAdditional = 0;
            MaxAttack = 0;

            AttackDamageCount = 0;
            CriticalCount = 0;
            TotalAttackDamage = 0;
            MaxAttackDamage = 0;

            DamageCount = 0;
            BlockCount = 0;
            TotalDamage = 0;
            MaxDamage = 0;
        }

        public void OnStatisticsTick(float deltaTime)
        {
        }

        public void AddSkillCastRecord(SkillCastRecord record)
        {
            if (!_started)
            {
                return;
            }
            ++SkillCastCount;
        }

        public void AddPassiveSkillCastRecord(SkillCastRecord record)
        {
            if (!_started)
            {
                return;
            }
            ++PassiveSkillCastCount;
        }

        public void AddSkillDamageRecord(DamageRecord damageRecord)
        {
            if (!_started)
            {
                return;
            }
            DamageInfo info = damageRecord.damageInfo;
            _UpdateHostPlayerRecord(info);
        }

        public void AddPassiveSkillDamageRecord(DamageRecord damageRecord)
        {
            if (!_started)
            {
                return;
            }
            DamageInfo info = damageRecord.damageInfo;
            _UpdateHostPlayerRecord(info);
        }

        /// <summary>
        /// Active and passive damage both land here. An event with the host on both sides updates
        /// the attack and defence figures, and samples the stats once.
        /// </summary>
        private void _UpdateHostPlayerRecord(DamageInfo damageInfo)
        {
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            if (hostPlayer != null)
            {
                // ID 0 is treated as the host player, as in CasterDamageStatistics.
                if (damageInfo.CasterID == 0)
                {
                    ++AttackDamageCount;
                    if (damageInfo.Critical)
                    {
                        ++CriticalCount;
                    }
                    TotalAttackDamage += (long) damageInfo.Damage;
                    MaxAttackDamage = (long) (Math.Max(damageInfo.Damage, MaxAttackDamage));
                    MaxAttackPoint = (long) (Math.Max(damageInfo.AttackPoint, MaxAttackPoint));
                    // Example: a SkillRate of 1.5 becomes 150000; the comparison happens before
                    // the int cast.
                    MaxSkillRate = (int)Math.Max(damageInfo.SkillRate * _RealFactor, MaxSkillRate);
                    MaxSkillAdditional = (int)Math.Max(damageInfo.SkillAdditional, MaxSkillAdditional);
                    // Effective attack: an AttackPoint of 200, SkillRate of 1.5 and
                    // SkillAdditional of 30 give 330.
                    float attack = damageInfo.AttackPoint * damageInfo.SkillRate + damageInfo.SkillAdditional;
                    MaxAttack = (long) Math.Max(attack, MaxAttack);
                }
                if (damageInfo.ReceiverID == 0)
                {
                    ++DamageCount;
                    if (damageInfo.Block)
                    {
                        ++BlockCount;
                    }
                    TotalDamage += (long) damageInfo.Damage;
                    MaxDamage = (long) (Math.Max(damageInfo.Damage, MaxDamage));
                }
                // Stats are sampled only on damage involving the host, so values reached between
                // hits are not seen.
                if (damageInfo.CasterID == 0 || damageInfo.ReceiverID == 0)
                {
                    // HealthPoint is kept unscaled; the rate-like variables below are multiplied
                    // by _RealFactor.
                    MaxHealthPoint = (long) (Math.Max(hostPlayer.GetVariableValue("HealthPoint"), MaxHealthPoint));
                    MinHealthPoint = (long) (Math.Min(hostPlayer.GetVariableValue("HealthPoint"), MinHealthPoint));
                    MaxDamageBonus = (long) (Math.Max(hostPlayer.GetVariableValue("DamageBonus") * _RealFactor, MaxDamageBonus));
                    MaxTotalDamageBonus = (long) (Math.Max(hostPlayer.GetVariableValue("TotalDamageBonus") * _RealFactor, MaxTotalDamageBonus));
                    MaxCriticalHitChance = (long) (Math.Max(hostPlayer.GetVariableValue("CriticalHitChance") * _RealFactor, MaxCriticalHitChance));
                    MaxCriticalHitDamage = (long) (Math.Max(hostPlayer.GetVariableValue("CriticalHitDamage") * _RealFactor, MaxCriticalHitDamage));
                    MaxBlockChance = (long)(Math.Max(hostPlayer.GetVariableValue("BlockChance") * _RealFactor , MaxBlockChance));
                    MaxBlockDamage = (long) (Math.Max(hostPlayer.GetVariableValue("BlockDamage") * _RealFactor, MaxBlockDamage));
                }
            }
        }
    }
}
