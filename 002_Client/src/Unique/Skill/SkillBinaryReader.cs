/*
 * Rebuilds skill definitions from a binary stream by reading every field in one fixed order.
 * ImportSkillDatabase wraps the stream in an OctetsReader in compress mode, then reads a count and
 * that many active skills, followed by a count and that many passive skills. Each skill reads its
 * own scalar fields, then a counted list of effects through ImportEffectData. ImportEffectData
 * reads a type tag, asks EffectDataFactory for the matching object, reads the fields common to all
 * effects and then that type's own fields. Sub-caster effects call it again for nested effects, so
 * effect trees of any depth come from the same stream.
 */
using System.IO;
using UnityEngine;

namespace Unique.Skill
{
    /// <summary>
    /// Holds no state of its own; the only thing carried from one call to the next is the reader's
    /// position, so each method must consume exactly the bytes of its record for the following read
    /// to start in the right place.
    /// </summary>
    public static class SkillBinaryReader
    {
        /// <summary>
        /// Expects the layout: an int count, that many active skill records, an int count, then
        /// that many passive skill records. For example, counts 2 and 0 give a database with two
        /// SkillData entries and an empty PassiveSkillData list.
        /// </summary>
        public static SkillDatabase ImportSkillDatabase(Stream stream)
        {
            // The using block disposes the OctetsReader both on return and when a read throws part
            // way, so only the fully built database leaves this method.
            using (var file = new Unique.IO.OctetsReader(stream, Unique.IO.OctetsMode.Compress))
            {
                SkillDatabase skillDatabase = new SkillDatabase();

                // A count of zero, or any negative value, skips the loop and leaves the list
                // empty.
                int skillDataCount = file.ReadInt32();
                for (int i = 0; i < skillDataCount; ++i)
                {
                    // Each call advances the reader past exactly one skill record, including its
                    // whole effect list, so the next iteration starts on the next record.
                    skillDatabase.SkillData.Add(ImportSkillData(file));
                }
                // The passive count sits directly after the last active record and is found only
                // if every active skill, with all its nested effects, was read completely.
                int passiveSkillDataCount = file.ReadInt32();
                for (int i = 0; i < passiveSkillDataCount; ++i)
                {
                    skillDatabase.PassiveSkillData.Add(ImportPassiveSkillData(file));
                }

                return skillDatabase;
            }
        }

        /// <summary>
        /// Reads one active skill record from a reader positioned at its start and leaves the
        /// reader just past its last effect; the assignment order below is the wire order and must
        /// match the writer field for field.
        /// </summary>
        public static SkillData ImportSkillData(BinaryReader reader)
        {
            SkillData skillData = new SkillData();
            skillData.ID = reader.ReadInt32();
            skillData.Name = reader.ReadString();
            // The enum cast does not check that the int is a defined SkillType value; whatever
            // number is in the stream is stored.
            skillData.Type = (SkillType)reader.ReadInt32();
            skillData.Cost = reader.ReadSingle();
            skillData.ActionName = reader.ReadString();
            // Dependent fields are read even when their flag is false, such as the two hide-model
            // times here, because the record always carries every field regardless of flag values.
            skillData.HideModel = reader.ReadBoolean();
            skillData.HideModelStartTime = reader.ReadSingle();
            skillData.HideModelTotalTime = reader.ReadSingle();
            skillData.HideWeapon = reader.ReadBoolean();
            skillData.TargetType = reader.ReadInt32();
            skillData.EffectiveTime = reader.ReadSingle();
            skillData.InterruptTime = reader.ReadSingle();
            skillData.CoolTime = reader.ReadSingle();
            skillData.Loop = reader.ReadBoolean();
            skillData.NeedStopSFX = reader.ReadBoolean();
            skillData.UseAttackSpeed = reader.ReadBoolean();
            // Charge settings form one contiguous group: two times, move and rotate options, two
            // flags, three strings, then two more flags.
            skillData.ChargeTime = reader.ReadSingle();
            skillData.MinChargeTime = reader.ReadSingle();
            skillData.ChargeMove = reader.ReadBoolean();
            skillData.ChargeMoveSpeed = reader.ReadSingle();
            skillData.ChargeRotate = reader.ReadBoolean();
            skillData.ChargeRotateDelay = reader.ReadSingle();
            skillData.PreCharge = reader.ReadBoolean();
            skillData.FullChargeAutoCast = reader.ReadBoolean();
            skillData.ChargeActionName = reader.ReadString();
            skillData.ChargeGFXPath = reader.ReadString();
            skillData.ChargeSFXEvent = reader.ReadString();
            skillData.UseChargeRadius = reader.ReadBoolean();
            skillData.UseChargeAutoMoveSpeed = reader.ReadBoolean();
            // The effect area is stored as its type followed by height, radius and range, always
            // in that order.
            skillData.AreaType = (EffectAreaType)reader.ReadInt32();
            skillData.AreaHeight = reader.ReadSingle();
            skillData.AreaRadius = reader.ReadSingle();
            skillData.AreaRange = reader.ReadSingle();
            skillData.DetectCollisions = reader.ReadBoolean();
            skillData.AutoMove = reader.ReadBoolean();
            skillData.AutoMoveSpeed = reader.ReadSingle();
            skillData.AutoMoveStartTime = reader.ReadSingle();
            skillData.AutoMoveTotalTime = reader.ReadSingle();
            skillData.AutoRotate = reader.ReadBoolean();
            skillData.SearchTargetRadius = reader.ReadSingle();
            skillData.SearchTargetRange = reader.ReadSingle();
            skillData.ManuallyMove = reader.ReadBoolean();
            skillData.ManuallyMoveUseSelfSpeed = reader.ReadBoolean();
            skillData.ManuallyMoveSpeed = reader.ReadSingle();
            skillData.ManuallyRotate = reader.ReadBoolean();
            skillData.ManuallyRotateDelay = reader.ReadSingle();
            // Effects are read without editorMode, so the false default applies and no EditorName
            // is expected for these effects or any nested under them.
            int effectDataCount = reader.ReadInt32();
            for (int i = 0; i < effectDataCount; ++i)
            {
                skillData.EffectData.Add(ImportEffectData(reader));
            }

            return skillData;
        }

        /// <summary>
        /// Reads one passive skill record; it has fewer scalar fields than an active skill but ends
        /// with the same counted effect list.
        /// </summary>
        public static PassiveSkillData ImportPassiveSkillData(BinaryReader reader)
        {
            PassiveSkillData passiveSkillData = new PassiveSkillData();
            passiveSkillData.ID = reader.ReadInt32();
            passiveSkillData.Name = reader.ReadString();
            passiveSkillData.TriggerTiming = (PassiveSkillTriggerTiming)reader.ReadInt32();
            passiveSkillData.Chance = reader.ReadSingle();
            passiveSkillData.CoolTime = reader.ReadSingle();
            passiveSkillData.CrossFrameCD = reader.ReadBoolean();
            // TargetType is stored as a plain int here, not cast to an enum.
            passiveSkillData.TargetType = reader.ReadInt32();
            passiveSkillData.Condition = reader.ReadString();
            // As with active skills, a zero or negative count leaves EffectData empty.
            int effectDataCount = reader.ReadInt32();
            for (int i = 0; i < effectDataCount; ++i)
            {
                passiveSkillData.EffectData.Add(ImportEffectData(reader));
            }

            return passiveSkillData;
        }

        /// <summary>
        /// Reads one effect: an int type tag, an optional editor name, a common header and then a
        /// type-specific payload. The editorMode flag is not stored in the stream, so the caller
        /// must pass the same setting the data was written with, and it is passed unchanged to
        /// every nested effect.
        /// </summary>
        public static EffectData ImportEffectData(BinaryReader reader, bool editorMode = false)
        {
            EffectType effectType = (EffectType)reader.ReadInt32();
            // The object is created before the rest is read, and each case below casts it with as;
            // if the factory's result is not the subclass a case expects, the cast yields null and
            // the first field assignment throws NullReferenceException.
            EffectData effectData = EffectDataFactory.Create(effectType);

            // In editor mode the name string sits between the type tag and Chance; reading one
            // extra or one missing string would shift every later field.
            if (editorMode)
            {
                effectData.EditorName = reader.ReadString();
            }
            // These ten header fields are read for every effect type, including types that fall to
            // the default case.
            effectData.Chance = reader.ReadSingle();
            effectData.StartTime = reader.ReadSingle();
            effectData.EffectiveTime = reader.ReadSingle();
            effectData.IntervalTime = reader.ReadSingle();
            effectData.TargetType = reader.ReadInt32();
            effectData.GFXPath = reader.ReadString();
            effectData.GFXTime = reader.ReadSingle();
            effectData.GFXTimeToDisapper = reader.ReadSingle();
            effectData.GFXAttachBone = reader.ReadString();
            effectData.SFXEvent = reader.ReadString();

            // The switch uses the type reported by the created object, and each case reads only
            // that type's payload.
            switch (effectData.EffectType)
            {
                case EffectType.Resistance:
                    {
                        ResistanceEffectData resistance = effectData as ResistanceEffectData;
                        // The payload is a count followed by that many ints, each cast to
                        // EffectType; for example a count of 2 is followed by two type ints.
                        int effectTypesCount = reader.ReadInt32();
                        for (int i = 0; i < effectTypesCount; ++i)
                        {
                            resistance.EffectTypes.Add((EffectType)reader.ReadInt32());
                        }
                    }
                    break;
                case EffectType.Disperse:
                    {
                        // Disperse uses the same counted list of effect types as Resistance.
                        DisperseEffectData disperse = effectData as DisperseEffectData;
                        int effectTypesCount = reader.ReadInt32();
                        for (int i = 0; i < effectTypesCount; ++i)
                        {
                            disperse.EffectTypes.Add((EffectType)reader.ReadInt32());
                        }
                    }
                    break;
                case EffectType.Damage:
                    {
                        // Damage layout: four floats, the rate and additional values each with a
                        // per-level term, then two strings; ChargeDamage repeats this layout and
                        // LoopDamage extends it.
                        DamageEffectData damage = effectData as DamageEffectData;
                        damage.Rate = reader.ReadSingle();
                        damage.LevelRate = reader.ReadSingle();
                        damage.Additional = reader.ReadSingle();
                        damage.LevelAdditional = reader.ReadSingle();
                        damage.CriticalGFX = reader.ReadString();
                        damage.CriticalSFX = reader.ReadString();
                    }
                    break;
                case EffectType.ReduceHealthPoint:
                    {
                        ReduceHealthPointEffectData reduceHealthPoint = effectData as ReduceHealthPointEffectData;
                        // Each value here is preceded by its own Absolute flag, giving two flag
                        // and float pairs.
                        reduceHealthPoint.Absolute = reader.ReadBoolean();
                        reduceHealthPoint.Value = reader.ReadSingle();
                        reduceHealthPoint.MinAbsolute = reader.ReadBoolean();
                        reduceHealthPoint.MinValue = reader.ReadSingle();
                    }
                    break;
                case EffectType.ChangeHealthPoint:
                    {
                        // Read order is Absolute, RelativeCurrent, then Value; ChangeMagicPoint
                        // uses the identical layout.
                        ChangeHealthPointEffectData changeHealthPoint = effectData as ChangeHealthPointEffectData;
                        changeHealthPoint.Absolute = reader.ReadBoolean();
                        changeHealthPoint.RelativeCurrent = reader.ReadBoolean();
                        changeHealthPoint.Value = reader.ReadSingle();
                    }
                    break;
                case EffectType.ChangeMagicPoint:
                    {
                        ChangeMagicPointEffectData changeMagicPoint = effectData as ChangeMagicPointEffectData;
                        changeMagicPoint.Absolute = reader.ReadBoolean();
                        changeMagicPoint.RelativeCurrent = reader.ReadBoolean();
                        changeMagicPoint.Value = reader.ReadSingle();
                    }
                    break;
                case EffectType.ForceMove:
                    {
                        ForceMoveEffectData forceMove = effectData as ForceMoveEffectData;
                        forceMove.Distance = reader.ReadSingle();
                    }
                    break;
                case EffectType.ForceAction:
                    {
                        ForceActionEffectData forceAction = effectData as ForceActionEffectData;
                        forceAction.Action = reader.ReadString();
                    }
                    break;
                // Root has no payload; the effect is complete after the common header.
                case EffectType.Root:
                    break;
                case EffectType.ForceStun:
                    {
                        ForceStunEffectData forceStun = effectData as ForceStunEffectData;
                        forceStun.Action = reader.ReadString();
                    }
                    break;
                case EffectType.EnhancementAttribute:
                    {
                        // EnhancementAttribute and AilmentAttribute share one layout: a key
                        // string, an Absolute flag, a value and a per-level value.
                        EnhancementAttributeEffectData value = effectData as EnhancementAttributeEffectData;
                        value.Key = reader.ReadString();
                        value.Absolute = reader.ReadBoolean();
                        value.Value = reader.ReadSingle();
                        value.LevelValue = reader.ReadSingle();
                    }
                    break;
                case EffectType.AilmentAttribute:
                    {
                        AilmentAttributeEffectData value = effectData as AilmentAttributeEffectData;
                        value.Key = reader.ReadString();
                        value.Absolute = reader.ReadBoolean();
                        value.Value = reader.ReadSingle();
                        value.LevelValue = reader.ReadSingle();
                    }
                    break;
                case EffectType.DisperseEnhancement:
                    {
                        // DisperseEnhancement, DisperseAilment and Mark each carry only a single
                        // key string.
                        DisperseEnhancementEffectData value = effectData as DisperseEnhancementEffectData;
                        value.Key = reader.ReadString();
                    }
                    break;
                case EffectType.DisperseAilment:
                    {
                        DisperseAilmentEffectData value = effectData as DisperseAilmentEffectData;
                        value.Key = reader.ReadString();
                    }
                    break;
                case EffectType.Mark:
                    {
                        MarkEffectData value = effectData as MarkEffectData;
                        value.Key = reader.ReadString();
                    }
                    break;
                case EffectType.ChangeMoveSpeed:
                    {
                        ChangeMoveSpeedEffectData changeMoveSpeed = effectData as ChangeMoveSpeedEffectData;
                        changeMoveSpeed.Value = reader.ReadSingle();
                    }
                    break;
                case EffectType.Blood:
                    {
                        // Blood reads the same four values as Damage but has no critical strings
                        // after them.
                        BloodEffectData blood = effectData as BloodEffectData;
                        blood.Rate = reader.ReadSingle();
                        blood.LevelRate = reader.ReadSingle();
                        blood.Additional = reader.ReadSingle();
                        blood.LevelAdditional = reader.ReadSingle();
                    }
                    break;
                case EffectType.ChargeDamage:
                    {
                        ChargeDamageEffectData chargeDamage = effectData as ChargeDamageEffectData;
                        chargeDamage.Rate = reader.ReadSingle();
                        chargeDamage.LevelRate = reader.ReadSingle();
                        chargeDamage.Additional = reader.ReadSingle();
                        chargeDamage.LevelAdditional = reader.ReadSingle();
                        chargeDamage.CriticalGFX = reader.ReadString();
                        chargeDamage.CriticalSFX = reader.ReadString();
                    }
                    break;
                case EffectType.Passive:
                    {
                        PassiveEffectData passive = effectData as PassiveEffectData;
                        // The passive skill is stored as an int ID and is not looked up here.
                        passive.PassiveSkillID = reader.ReadInt32();
                        passive.CanDisperse = reader.ReadBoolean();
                    }
                    break;
                case EffectType.TriggerHealthPoint:
                    {
                        TriggerHealthPointEffectData triggerHealthPoint = effectData as TriggerHealthPointEffectData;
                        triggerHealthPoint.Value = reader.ReadSingle();
                    }
                    break;
                case EffectType.TriggerMagicPoint:
                    {
                        TriggerMagicPointEffectData triggerMagicPoint = effectData as TriggerMagicPointEffectData;
                        triggerMagicPoint.Value = reader.ReadSingle();
                    }
                    break;
                // SubCaster and BuffSubCaster share one block, so both types must come from the
                // factory as SubCasterEffectData or a subclass of it.
                case EffectType.SubCaster:
                case EffectType.BuffSubCaster:
                    {
                        SubCasterEffectData subCaster = effectData as SubCasterEffectData;
                        // C# evaluates the arguments left to right, so the stream holds x, y, z in
                        // order; floats 1, 0, 2 become Vector3(1, 0, 2).
                        subCaster.Position = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                        subCaster.Direction = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                        subCaster.Scale = reader.ReadSingle();
                        subCaster.AngleRange = reader.ReadSingle();
                        subCaster.RandomAngle = reader.ReadBoolean();
                        subCaster.RandomEffectiveTime = reader.ReadSingle();
                        subCaster.Count = reader.ReadInt32();
                        subCaster.RequirePassiveSkill = reader.ReadInt32();
                        subCaster.ExceptRequire = reader.ReadBoolean();
                        subCaster.RequireReceiverSkill = reader.ReadBoolean();
                        subCaster.OnGround = reader.ReadBoolean();
                        subCaster.CastWhenDisapper = reader.ReadBoolean();
                        subCaster.DetectScene = reader.ReadBoolean();
                        subCaster.DetectCollisions = reader.ReadBoolean();
                        subCaster.PhysicsRadius = reader.ReadSingle();
                        // The trail type is cast from an int without range checking, like the
                        // other enum fields.
                        subCaster.TrailType = (FlyTrailType)reader.ReadInt32();
                        subCaster.FlySpeed = reader.ReadSingle();
                        subCaster.FlyRadius = reader.ReadSingle();
                        subCaster.FlyArgA = reader.ReadSingle();
                        subCaster.FlyArgB = reader.ReadSingle();
                        subCaster.NoAutoRotate = reader.ReadBoolean();
                        // Two area definitions follow in turn, tick then final, each as type,
                        // height, radius and range.
                        subCaster.TickAreaType = (EffectAreaType)reader.ReadInt32();
                        subCaster.TickAreaHeight = reader.ReadSingle();
                        subCaster.TickAreaRadius = reader.ReadSingle();
                        subCaster.TickAreaRange = reader.ReadSingle();
                        subCaster.FinalAreaType = (EffectAreaType)reader.ReadInt32();
                        subCaster.FinalAreaHeight = reader.ReadSingle();
                        subCaster.FinalAreaRadius = reader.ReadSingle();
                        subCaster.FinalAreaRange = reader.ReadSingle();
                        // The tick list comes before the final list, and each child carries its
                        // own type tag; a child may itself be a sub-caster, so nesting can go to
                        // any depth.
                        int tickEffectDataCount = reader.ReadInt32();
                        for (int i = 0; i < tickEffectDataCount; ++i)
                        {
                            subCaster.TickEffectData.Add(ImportEffectData(reader, editorMode));
                        }
                        int finalEffectDataCount = reader.ReadInt32();
                        for (int i = 0; i < finalEffectDataCount; ++i)
                        {
                            subCaster.FinalEffectData.Add(ImportEffectData(reader, editorMode));
                        }
                    }
                    break;
                case EffectType.ChargeSubCaster:
                    {
                        ChargeSubCasterEffectData chargeSubCaster = effectData as ChargeSubCasterEffectData;
                        // Two floats precede one complete nested effect record, tag included; if
                        // that record is not a SubCasterEffectData the as cast stores null, but
                        // its bytes have still been consumed, so later reads stay in step.
                        chargeSubCaster.MinChargeArg = reader.ReadSingle();
                        chargeSubCaster.MaxChargeArg = reader.ReadSingle();
                        chargeSubCaster.SubCasterData = ImportEffectData(reader, editorMode) as SubCasterEffectData;
                    }
                    break;
                case EffectType.LoopDamage:
                    {
                        LoopDamageEffectData loopDamage = effectData as LoopDamageEffectData;
                        loopDamage.Rate = reader.ReadSingle();
                        loopDamage.LevelRate = reader.ReadSingle();
                        loopDamage.Additional = reader.ReadSingle();
                        loopDamage.LevelAdditional = reader.ReadSingle();
                        loopDamage.CriticalGFX = reader.ReadString();
                        loopDamage.CriticalSFX = reader.ReadString();
                        // LoopDamage adds two loop counts after the full Damage layout.
                        loopDamage.MinLoopCount = reader.ReadInt32();
                        loopDamage.MaxLoopCount = reader.ReadInt32();
                    }
                    break;
                case EffectType.LoopSubCaster:
                    {
                        LoopSubCasterEffectData loopSubCaster = effectData as LoopSubCasterEffectData;
                        // Unlike LoopDamage, the loop counts here come before the payload, which
                        // is one complete nested effect record.
                        loopSubCaster.MinLoopCount = reader.ReadInt32();
                        loopSubCaster.MaxLoopCount = reader.ReadInt32();
                        loopSubCaster.SubCasterData = ImportEffectData(reader, editorMode) as SubCasterEffectData;
                    }
                    break;
                case EffectType.Summon:
                    {
                        SummonEffectData summon = effectData as SummonEffectData;
                        // Summon reads an NPC ID, a space flag, then a position and a direction,
                        // each as three floats.
                        summon.NPCID = reader.ReadInt32();
                        summon.AbsoluteSpace = reader.ReadBoolean();
                        summon.Position = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                        summon.Direction = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                    }
                    break;
                // Taunt, like Root, has no payload beyond the common header.
                case EffectType.Taunt:
                    break;
                case EffectType.SkillInvisible:
                    {
                        SkillInvisibleEffectData skillInvisible = effectData as SkillInvisibleEffectData;
                        skillInvisible.Duration = reader.ReadSingle();
                    }
                    break;
                case EffectType.SelfTransformation:
                    {
                        SelfTransformationEffectData selfTransform = effectData as SelfTransformationEffectData;
                        // After the model path come eleven ints (one stop skill, four attacks,
                        // three skills, three passive skills) and then two flags.
                        selfTransform.ModelPath = reader.ReadString();
                        selfTransform.StopTransSkill = reader.ReadInt32();
                        selfTransform.Attack1 = reader.ReadInt32();
                        selfTransform.Attack2 = reader.ReadInt32();
                        selfTransform.Attack3 = reader.ReadInt32();
                        selfTransform.Attack4 = reader.ReadInt32();
                        selfTransform.Skill1 = reader.ReadInt32();
                        selfTransform.Skill2 = reader.ReadInt32();
                        selfTransform.Skill3 = reader.ReadInt32();
                        selfTransform.PassiveSkill1 = reader.ReadInt32();
                        selfTransform.PassiveSkill2 = reader.ReadInt32();
                        selfTransform.PassiveSkill3 = reader.ReadInt32();
                        selfTransform.IgnoreOtherPassiveSkill = reader.ReadBoolean();
                        selfTransform.KeepWeapon = reader.ReadBoolean();
                    }
                    break;
                case EffectType.CameraDamping:
                    {
                        CameraDampingEffectData cameraDamping = effectData as CameraDampingEffectData;
                        // Three floats are followed by a direction vector read as x, y, z.
                        cameraDamping.Factor = reader.ReadSingle();
                        cameraDamping.Amplitude = reader.ReadSingle();
                        cameraDamping.Frequency = reader.ReadSingle();
                        cameraDamping.Direction = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                    }
                    break;
                case EffectType.PlayTouchSense:
                    {
                        PlayTouchSenseEffectData playTouchSense = effectData as PlayTouchSenseEffectData;
                        // The touch sense is stored as a single int ID.
                        playTouchSense.TouchSenseID = reader.ReadInt32();
                    }
                    break;
                case EffectType.SetPose:
                    {
                        SetPoseEffectData setPose = effectData as SetPoseEffectData;
                        // The pose is a single int value.
                        setPose.Value = reader.ReadInt32();
                    }
                    break;
                // Unhandled types log an error with the type and read no payload, so the stream
                // stays aligned only if such an effect was written with nothing after the common
                // header.
                default:
                    global::Console.Error.WriteLine("尚未实现EffectType={0}的读取。", new object[] { effectData.EffectType });
                    break;
            }

            // The reader is left just past this effect's payload and any nested effects, ready for
            // the caller's next read.
            return effectData;
        }
    }
}
