/*
 * Holds a repeating damage effect. It has the same coefficient, flat addition, per-level increases
 * and critical graphic and sound paths as plain damage, plus a minimum and a maximum loop count.
 * SameTo compares every one of them after the shared fields.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 循环伤害类
    /// </summary>
    public class LoopDamageEffectData : EffectData
    {
        /// <summary>
        /// 伤害系数
        /// </summary>
        public AttributeValueFloat Rate;

        /// <summary>
        /// 每级增加伤害系数
        /// </summary>
        public AttributeValueFloat LevelRate;

        /// <summary>
        /// 追加伤害
        /// </summary>
        public AttributeValueFloat Additional;

        /// <summary>
        /// 每级增加追加伤害
        /// </summary>
        public AttributeValueFloat LevelAdditional;

        /// <summary>
        /// 暴击特效
        /// </summary>
        public string CriticalGFX;

        /// <summary>
        /// 暴击音效
        /// </summary>
        public string CriticalSFX;

        /// <summary>
        /// 循环次数最小值
        /// </summary>
        public AttributeValueInt32 MinLoopCount;

        /// <summary>
        /// 循环次数最大值
        /// </summary>
        public AttributeValueInt32 MaxLoopCount;

        public LoopDamageEffectData()
            : base(EffectType.LoopDamage)
        {
            // Defaults are a coefficient of 1, with the additional and per-level damage at 0 and
            // empty critical paths.
            Rate = (AttributeValueFloat)1f;
            LevelRate = (AttributeValueFloat)0f;
            Additional = (AttributeValueFloat)0f;
            LevelAdditional = (AttributeValueFloat)0f;
            CriticalGFX = string.Empty;
            CriticalSFX = string.Empty;
            // The loop count range defaults to 1 through 1000.
            MinLoopCount = (AttributeValueInt32)1;
            MaxLoopCount = (AttributeValueInt32)1000;
        }

        /// <summary>
        /// Loop counts are compared as ints, the other numbers exactly as floats and the strings by
        /// ordinal equality. Because base.SameTo checks EffectType, this never matches a Damage
        /// effect with identical numbers.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            LoopDamageEffectData rhs = effectdata as LoopDamageEffectData;

            if((float)this.Rate != (float)rhs.Rate || (float)this.LevelRate != (float)rhs.LevelRate || (float)this.Additional != (float)rhs.Additional || (float)this.LevelAdditional != (float)rhs.LevelAdditional || this.CriticalGFX != rhs.CriticalGFX || this.CriticalSFX != rhs.CriticalSFX || (int)this.MinLoopCount != (int)rhs.MinLoopCount || (int)this.MaxLoopCount != (int)rhs.MaxLoopCount)
            {
                return false;
            }

            return true;
        }
    }
}
