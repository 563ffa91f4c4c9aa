/*
 * Turns skill effect data into game results: damage and HP-change records, spawned sub-casters,
 * summoned monsters, taunts, camera shakes and touch feedback. Damage follows a fixed pipeline:
 * CalculateDamage builds the rate and additional values from the effect data and skill level, and
 * _CalculateNormalDamage or _CalculateBloodDamage pass them to _CalculateBaseDamage, which applies
 * armor, break-armor, skill-damage and level scaling in that order. Normal damage then rolls
 * critical or block on the result. Random rolls all go through RandomChance, so spawns, summons,
 * taunts and shakes fire only when their configured chance succeeds.
 */
using System;
using Unique.Skill;
using Client.Character;
using Client.SkillSubCaster;
using Unique;

namespace Client
{
    public static class SkillEffecter
    {
        public static bool RandomChance(float chance)
        {
            // Single point for every probability roll in this class, so chance-gated effects all
            // share the behaviour of MathUtility.RandomChance.
            return MathUtility.RandomChance(chance);
        }

        /// <summary>
        /// Calculate the magic cost of the skill
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="skill">Skill</param>
        /// <returns>The number of consume of the magic point</returns>
        public static float CalculateMagicCost(ISkillCaster caster, Skill skill)
        {
            // Delegates to the SkillData overload so both entry points compute the cost the same
            // way.
            return CalculateMagicCost(caster, skill.Data);
        }

        /// <summary>
        /// Calculate the magic cost of the skill
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="skillData">Skill Data</param>
        /// <returns>The number of consume of the magic point</returns>
        public static float CalculateMagicCost(ISkillCaster caster, SkillData skillData)
        {
            // The integer cost is scaled by the caster's CostHP variable value; for example, a
            // cost of 20 with a value of 0.8 gives 16.
            return (float)skillData.Cost * caster.GetVariableValue(AttributeType.CostHP);
        }

        /// <summary>
        /// Writes into damageInfo through ref so the caller's struct carries the attack point,
        /// rate, additional and damage. Each stage below multiplies the previous result, so the
        /// order of the steps affects intermediate values but not the final product.
        /// </summary>
        private static void _CalculateBaseDamage(ISkillCaster caster, ISkillReceiver receiver, 
            float rate, float additional, ref DamageInfo damageInfo)
        {
            damageInfo.AttackPoint = caster.GetVariableValue(AttributeType.Attack);
            damageInfo.SkillRate = rate;
            damageInfo.SkillAdditional = additional;
            // Example: attack 100, rate 1.5 and additional 20 give 170, and a receiver armor of
            // 0.2 reduces that to 136.
            float baseDamage = damageInfo.AttackPoint * rate + additional;
            // Damage is assigned only when the raw value is positive; otherwise it keeps the value
            // it came in with, which is 0 from CalculateDamage, and every later multiplier leaves
            // 0 unchanged.
            if (baseDamage > 0.0f)
                damageInfo.Damage = baseDamage * (1 - receiver.GetVariableValue(AttributeType.Armor));
            //加强破防
            float augmentBreakArmor = caster.GetVariableValue(AttributeType.AugmentBreakArmor) - receiver.GetVariableValue(AttributeType.BreakArmor);
            //最大不超过-0.995f
            augmentBreakArmor = augmentBreakArmor < -0.995f ? -0.995f : augmentBreakArmor;
            // With the clamp the factor 1 + augmentBreakArmor is never below 0.005, so this step
            // can shrink damage to 0.5% but cannot zero it or flip its sign; with 0.1 the 136
            // above becomes 149.6.
            damageInfo.Damage += damageInfo.Damage * augmentBreakArmor;

            // Same pattern as the break-armor step: the caster's bonus minus the receiver's
            // resistance, clamped so at least 0.5% of the damage survives.
            float augmentSkillDamage = caster.GetVariableValue(AttributeType.AugmentSkillDamage) - receiver.GetVariableValue(AttributeType.AugmentSkillBreakArmor);
            //最大不超过-0.995f
            augmentSkillDamage = augmentSkillDamage < -0.995f ? -0.995f : augmentSkillDamage;
            damageInfo.Damage += damageInfo.Damage * augmentSkillDamage;

            float casterLevel = caster.GetVariableValue(AttributeType.Level);
            float receiverLevel = receiver.GetVariableValue(AttributeType.Level);
            // The guard keeps the division below from dividing by zero when both levels sum to 0.
            if (casterLevel + receiverLevel > 0.0f)
            {
                // The level term adds up to plus or minus 30% for non-negative levels; for
                // example, caster level 30 against receiver level 10 gives 0.3 * 20 / 40 = 0.15,
                // so 15% more damage.
                damageInfo.Damage += damageInfo.Damage * 0.3f * (casterLevel - receiverLevel) / (casterLevel + receiverLevel);
            }
        }

        private static void _CalculateNormalDamage(ISkillCaster caster, ISkillReceiver receiver,
            float rate, float additional, ref DamageInfo damageInfo)
        {
            _CalculateBaseDamage(caster, receiver, rate, additional, ref damageInfo);
            //Critical
            if (RandomChance(caster.GetVariableValue(AttributeType.Critical)))
            {
                // A negative CriticalRate is treated as 0, so a critical hit never lowers damage;
                // a rate of 0.5 turns 100 into 150.
                damageInfo.Damage += damageInfo.Damage * Math.Max(caster.GetVariableValue(AttributeType.CriticalRate), 0.0f);
                damageInfo.Critical = true;
            }
            else if (RandomChance(receiver.GetVariableValue(AttributeType.Block)))
            {
                // BlockRate is capped at 1, so a block removes at most all of the damage; a rate
                // of 0.4 turns 100 into 60.
                damageInfo.Damage -= damageInfo.Damage * Math.Min(receiver.GetVariableValue(AttributeType.BlockRate), 1.0f);
                damageInfo.Block = true;
            }
        }

        private static void _CalculateBloodDamage(ISkillCaster caster, ISkillReceiver receiver,
            float rate, float additional, ref DamageInfo damageInfo)
        {
            // Blood damage uses only the base pipeline, with no critical or block roll.
            _CalculateBaseDamage(caster, receiver, rate, additional, ref damageInfo);
        }

        /// <summary>
        /// Calculate how much damage the caster and the receiver effect to others
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="receiver">Skill Receiver</param>
        /// <param name="data">Skill Data</param>
        /// <returns>Damage Info</returns>
        public static DamageInfo CalculateDamage(ISkillCaster caster, ISkillReceiver receiver, EffectData data, 
            SkillCastType skillCastType, int skillID, int skillLevel)
        {
            // This default record, with IDs of -1 and zero damage, is what callers get back when
            // any input is null or the effect type matches no case below.
            DamageInfo damageInfo = new DamageInfo
            {
                CasterID = -1,
                ReceiverID = -1,
                SkillCastType = skillCastType,
                SkillID = skillID,
                SkillLevel = skillLevel,
                AttackPoint = 0.0f,
                SkillRate = 0.0f,
                SkillAdditional = 0.0f,
                Damage = 0.0f,
                Critical = false,
                Block = false
            };
            if (caster == null || receiver == null || data == null)
                return damageInfo;
            damageInfo.CasterID = caster.GetSkillParticipantID();
            damageInfo.ReceiverID = receiver.GetSkillParticipantID();
            // Effect types not listed here leave damage at 0 but still return the filled-in
            // participant IDs.
            switch (data.EffectType)
            {
                case EffectType.Damage:
                    DamageEffectData damageData = data as DamageEffectData;
                    // Only plain Damage effects can have their level overridden; the charge, loop
                    // and blood cases always use skillLevel.
                    int effectLevel = skillLevel;
                    if (caster != null && caster.GetSkillProcessor() != null)
                    {
                        PassiveSkill skill = caster.GetSkillProcessor().GetPassiveSkill(skillID);
                        // When the caster's passive skill with this ID comes from equipment
                        // enhancement, its AdditionalLevel, truncated to int, replaces the skill
                        // level for this effect.
                        if (skill != null && skill.CreateSource == PassiveCreateSource.EquipEnhance)
                        {
                            effectLevel = (int)skill.AdditionalLevel;
                        }
                    }
                    // The rate grows linearly with level, so Rate 1.0 and LevelRate 0.1 at level 5
                    // give 1.5; the additional part grows by the configured skill level factor
                    // instead.
                    float rate = damageData.Rate + damageData.LevelRate * effectLevel;
                    float additional = damageData.Additional + damageData.LevelAdditional * Metadata.SkillConfig.GetSkillLevelFactor(effectLevel);
                    _CalculateNormalDamage(caster, receiver, rate, additional, ref damageInfo);
                    break;
                case EffectType.ChargeDamage:
                    ChargeDamageEffectData chargeDamageData = data as ChargeDamageEffectData;
                    // Charge and loop damage use the same rate and additional formula as plain
                    // damage, and also go through the critical and block roll.
                    float chargeRate = chargeDamageData.Rate + chargeDamageData.LevelRate * skillLevel;
                    float chargeAdditional = chargeDamageData.Additional + chargeDamageData.LevelAdditional * Metadata.SkillConfig.GetSkillLevelFactor(skillLevel);
                    _CalculateNormalDamage(caster, receiver, chargeRate, chargeAdditional, ref damageInfo);
                    break;
                case EffectType.LoopDamage:
                    LoopDamageEffectData loopDamageData = data as LoopDamageEffectData;
                    float loopRate = loopDamageData.Rate + loopDamageData.LevelRate * skillLevel;
                    float loopAdditional = loopDamageData.Additional + loopDamageData.LevelAdditional * Metadata.SkillConfig.GetSkillLevelFactor(skillLevel);
                    _CalculateNormalDamage(caster, receiver, loopRate, loopAdditional, ref damageInfo);
                    break;
                case EffectType.Blood:
                    BloodEffectData bloodData = data as BloodEffectData;
                    float bloodRate = bloodData.Rate + bloodData.LevelRate * skillLevel;
                    float bloodAdditional = bloodData.Additional + bloodData.LevelAdditional * Metadata.SkillConfig.GetSkillLevelFactor(skillLevel);
                    _CalculateBloodDamage(caster, receiver, bloodRate, bloodAdditional, ref damageInfo);
                    break;
            }
            return damageInfo;
        }

        /// <summary>
        /// One shared scratch variable takes the place of a receiver's real HP when the change must
        /// not be applied; each call redefines it before use, so its contents mean something only
        /// during that call.
        /// </summary>
        private static Unique.RangeAttributeVariable _s_hpChangeHelper = new Unique.RangeAttributeVariable(0, 0, 0, 1, 0, 1, 0);

        /// <summary>
        /// Calculate how much hp of the receiver changed
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="receiver">Skill Receiver</param>
        /// <param name="delta">The Changing HP</param>
        /// <param name="minValue">The min value of the hp</param>
        /// <param name="applyCalculate">Whether or not to use the hp changing to calculate</param>
        /// <returns>HP Change Info</returns>
        public static HPChangeInfo CalculateHPChange(ISkillCaster caster, ISkillReceiver receiver, float delta, float minValue, bool applyCalculate = true)
        {
            HPChangeInfo changeInfo = new HPChangeInfo
            {
                CasterID = -1,
                ReceiverID = -1,
                Delta = 0,
                RealDelta = 0
            };
            if (caster != null)
                changeInfo.CasterID = caster.GetSkillParticipantID();
            // Receivers that are not Characters keep ReceiverID -1 and zero deltas; only the
            // caster ID is filled in.
            if (receiver != null && receiver is Character.Character)
            {
                changeInfo.ReceiverID = receiver.GetSkillParticipantID();
                changeInfo.Delta = delta;
                Character.Character receiverChar = receiver as Character.Character;
                Unique.RangeAttributeVariable receriverVariable = receiverChar.GetCharacterData().HealthPoint;
                // For a preview (applyCalculate false) or an invincible receiver, the HP range and
                // value are copied into the scratch variable, so the arithmetic below yields
                // RealDelta while the character's own HP stays untouched.
                if (!applyCalculate || receiverChar.GetCharacterData().Invincible)
                {
                    _s_hpChangeHelper.Redefine(receriverVariable.Min, receriverVariable.Max, receriverVariable.Value, receriverVariable.MinRelative, receriverVariable.MinAbsolute, receriverVariable.MaxRelative, receriverVariable.MaxAbsolute);
                    receriverVariable = _s_hpChangeHelper;
                }
                float oldHP = receriverVariable.Value;
                // RealDelta is taken from the value read back after this assignment and the floor
                // below, so it reflects what the variable actually stored rather than the
                // requested delta.
                receriverVariable.Value += delta;
                // A negative minValue turns the floor off; for example, HP 50, delta -80 and
                // minValue 1 end at 1, giving a RealDelta of -49.
                if (minValue >= 0 && receriverVariable.Value < minValue)
                    receriverVariable.Value = minValue;
                float newHP = receriverVariable.Value;
                float realDeltaHP = newHP - oldHP;
                changeInfo.RealDelta = realDeltaHP;
            }
            return changeInfo;
        }

        /// <summary>
        /// Create a new skill sub-caster
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="data">The data about creating a skill sub-caster</param>
        /// <param name="receiver">Skill Receiver</param>
        public static void CreateSkillSubCaster(ISkillCaster caster, SubCasterEffectData data, 
            SkillCastType skillCastType, int skillID, int skillLevel, long skillIdentity, ISkillReceiver receiver = null)
        {
            // The chance is rolled once for the whole batch, so either all data.Count sub-casters
            // are created or none are.
            if (CanCreateSkillSubCaster(caster, receiver, data))
            {
                for (int i = 0; i < data.Count; ++i)
                {
                    SkillSubCaster.SkillSubCaster skillSubCaster;
                    // With no receiver the sub-caster is created from the data and caster only;
                    // otherwise the receiver is passed to the other CreateCaster overload.
                    if (receiver == null)
                        skillSubCaster = SkillSubCasterManager.Instance.CreateCaster(data, caster);
                    else
                        skillSubCaster = SkillSubCasterManager.Instance.CreateCaster(receiver, data, caster);
                    skillSubCaster.Camp = caster.GetSkillParticipantCampType();
                    skillSubCaster.SkillCastType = skillCastType;
                    skillSubCaster.SkillID = skillID;
                    skillSubCaster.SkillLevel = skillLevel;
                    skillSubCaster.SkillIdentity = skillIdentity;
                    // SubIndex runs from 0 to data.Count - 1 and tells apart the sub-casters made
                    // in one batch.
                    skillSubCaster.SubIndex = i;
                    // Camp, skill identity, index and transform are all set from the caster before
                    // CastSkill starts the sub-caster.
                    skillSubCaster.FixRelativeTransform(caster.GetSkillParticipantPosition(), caster.GetSkillParticipantRotation());
                    skillSubCaster.CastSkill();
                }
            }
        }


        /// <summary>
        /// Judge whether or not the creating sub-caster is valid
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="receiver">Skill Receiver</param>
        /// <param name="data">Skill Data</param>
        /// <returns>True indicates valid</returns>
        public static bool CanCreateSkillSubCaster(ISkillCaster caster, ISkillReceiver receiver, SubCasterEffectData data)
        {
            if (caster != null && data != null)
            {
                // Only creation without a receiver is gated by data.Chance; with a receiver, valid
                // caster and data always pass.
                if (receiver == null)
                {
                    if (RandomChance(data.Chance))
                        return true;
                }
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Create a new skill summon
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="data">The summon data about the skill</param>
        public static void CreateSkillSummon(ISkillCaster caster, SummonEffectData data, 
            SkillCastType skillCastType, int skillID, int skillLevel, long skillIdentity)
        {
            if (caster != null && data != null)
            {
                if (RandomChance(data.Chance))
                {
                    // In absolute space, data.Position and data.Direction are used as world
                    // values, independent of the caster's placement.
                    if (data.AbsoluteSpace)
                    {
                        UnityEngine.Vector3 position = data.Position;
                        UnityEngine.Quaternion rotation = UnityEngine.Quaternion.identity;
                        rotation.SetLookRotation(data.Direction, UnityEngine.Vector3.up);
                        Client.StageUnits.ClientStageUnitManager.Instance.SummonMonster((int)data.NPCID, caster.GetSkillParticipantID(), skillLevel, position, rotation, data.EffectiveTime);
                    }
                    else
                    {
                        // In caster space, the offset is rotated by the caster's rotation and
                        // added to its position; for example, an offset of (0, 0, 2) lands two
                        // units in front of the caster.
                        UnityEngine.Vector3 position = caster.GetSkillParticipantPosition() + caster.GetSkillParticipantRotation() * data.Position;
                        UnityEngine.Quaternion rotation = caster.GetSkillParticipantRotation();
                        UnityEngine.Vector3 direction = rotation * data.Direction;
                        rotation.SetLookRotation(direction, UnityEngine.Vector3.up);
                        // Unlike the absolute branch, this call also passes the caster's position.
                        Client.StageUnits.ClientStageUnitManager.Instance.SummonMonster((int)data.NPCID, caster.GetSkillParticipantID(), skillLevel, position, rotation, data.EffectiveTime, caster.GetSkillParticipantPosition());
                    }
                }
            }
        }

        /// <summary>
        /// Create a new skill TAUNT
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="data">The TAUNT data about the skill</param>
        public static void CreateSkillTaunt(ISkillCaster caster, TauntEffectData data, 
            SkillCastType skillCastType, int skillID, int skillLevel, long skillIdentity, ISkillReceiver receiver)
        {
            if (caster != null && data != null && receiver != null)
            {
                if (RandomChance(data.Chance))
                {
                    // A successful taunt points the receiver's AI main target at the caster's AI
                    // actor.
                    receiver.GetSkillAIActor().ChangeMainTarget(caster.GetSkillAIActor());
                }
            }
        }

        /// <summary>
        /// Camera damped when casting a skill
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="data">Camera Damping Effect Data</param>
        public static void CameraDamping(ISkillCaster caster, CameraDampingEffectData data)
        {
            if (caster != null && data != null)
            {
                if (Unique.Cameras.SmartCamera.Instance != null)
                {
                    // Puppet casters never shake the camera, and a SubCasterAlone shakes it only
                    // when it has a character owner that is not a puppet; all other types go
                    // straight to the chance roll.
                    switch (caster.GetSkillParticipantType())
                    {
                        case (int)SkillParticipantType.Puppet:
                            return;
                        case (int)SkillParticipantType.SubCasterAlone:
                            SkillSubCaster.SkillSubCaster mySubCaster = caster as SkillSubCaster.SkillSubCaster;
                            if (mySubCaster == null)
                                return;
                            Character.Character mySubCasterOwner = mySubCaster.GetCharacterCaster();
                            if (mySubCasterOwner == null)
                                return;
                            if (mySubCasterOwner.GetSkillParticipantType() == (int)SkillParticipantType.Puppet)
                                return;
                            break;
                    }
                    if (RandomChance(data.Chance))
                        Unique.Cameras.SmartCamera.Instance.Damping(data.Factor, data.Amplitude, data.Frequency, data.Direction);
                }
            }
        }

        /// <summary>
        /// Touch phone sense
        /// </summary>
        /// <param name="caster">Skill Caster</param>
        /// <param name="data">Play Touch Sense Data</param>
        public static void TouchSense(ISkillCaster caster, PlayTouchSenseEffectData data)
        {
            if (caster != null && data != null)
            {
                // Only HostPlayer or NPC casters trigger touch feedback; other participant types
                // are ignored.
                if (caster is HostPlayer || caster is Character.NPC)
                {
                    TouchSensePlayer.Play((int)data.TouchSenseID);
                }
            }
        }
    }
}
