/*
 * Maps each EffectType to a new, default-initialized effect data object and supplies the
 * comparison used to sort EffectType lists. Create is the one switch from type to class, and a
 * type with no case yields null, so callers must check the result. The Disperse and Resistance
 * data pass Compare to List.Sort inside their SameTo.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 效果数据工厂
    /// </summary>
    public static class EffectDataFactory
    {
        /// <summary>
        /// 效果类型排序
        /// </summary>
        /// <param name="x">左值</param>
        /// <param name="y">右值</param>
        /// <returns>结果</returns>
        public static int Compare(EffectType x, EffectType y)
        {
            // The subtraction gives a negative, zero or positive result, as the comparer contract
            // requires. Example: types with values 3 and 7 give -4, so the first sorts before the
            // second.
            return (int)x - (int)y;
        }

        /// <summary>
        /// 创建效果数据对象
        /// </summary>
        /// <param name="effectType">效果类型</param>
        /// <returns>效果数据对象</returns>
        public static EffectData Create(EffectType effectType)
        {
            // Each case calls the parameterless constructor of the matching class, which passes
            // its own EffectType to the base. For example, Create(EffectType.Root).EffectType
            // reads Root.
            switch(effectType)
            {
                case EffectType.Resistance:
                    return new ResistanceEffectData();
                case EffectType.Disperse:
                    return new DisperseEffectData();
                case EffectType.Damage:
                    return new DamageEffectData();
                case EffectType.ReduceHealthPoint:
                    return new ReduceHealthPointEffectData();
                case EffectType.ChangeHealthPoint:
                    return new ChangeHealthPointEffectData();
                case EffectType.ChangeMagicPoint:
                    return new ChangeMagicPointEffectData();
                case EffectType.ForceMove:
                    return new ForceMoveEffectData();
                case EffectType.ForceAction:
                    return new ForceActionEffectData();
                case EffectType.Root:
                    return new RootEffectData();
                case EffectType.ForceStun:
                    return new ForceStunEffectData();
                case EffectType.EnhancementAttribute:
                    return new EnhancementAttributeEffectData();
                case EffectType.AilmentAttribute:
                    return new AilmentAttributeEffectData();
                case EffectType.DisperseEnhancement:
                    return new DisperseEnhancementEffectData();
                case EffectType.DisperseAilment:
                    return new DisperseAilmentEffectData();
                case EffectType.Mark:
                    return new MarkEffectData();
                case EffectType.ChangeMoveSpeed:
                    return new ChangeMoveSpeedEffectData();
                case EffectType.Blood:
                    return new BloodEffectData();
                case EffectType.ChargeDamage:
                    return new ChargeDamageEffectData();
                case EffectType.SubCaster:
                    return new SubCasterEffectData();
                case EffectType.ChargeSubCaster:
                    return new ChargeSubCasterEffectData();
                case EffectType.Summon:
                    return new SummonEffectData();
                case EffectType.SelfTransformation:
                    return new SelfTransformationEffectData();
                case EffectType.Taunt:
                    return new TauntEffectData();
                case EffectType.SkillInvisible:
                    return new SkillInvisibleEffectData();
                case EffectType.Passive:
                    return new PassiveEffectData();
                case EffectType.TriggerHealthPoint:
                    return new TriggerHealthPointEffectData();
                case EffectType.TriggerMagicPoint:
                    return new TriggerMagicPointEffectData();
                case EffectType.BuffSubCaster:
                    // BuffSubCaster has no class of its own. It reuses SubCasterEffectData through
                    // the constructor that takes a type, unlike the SubCaster case above.
                    return new SubCasterEffectData(EffectType.BuffSubCaster);
                case EffectType.CameraDamping:
                    return new CameraDampingEffectData();
                case EffectType.PlayTouchSense:
                    return new PlayTouchSenseEffectData();
                case EffectType.LoopDamage:
                    return new LoopDamageEffectData();
                case EffectType.LoopSubCaster:
                    return new LoopSubCasterEffectData();
                case EffectType.SetPose:
                    return new SetPoseEffectData();
                // Any EffectType without a case returns null.
                default: return null;
            }
        }
    }
}
