/*
 * Holds a charged-damage effect: a coefficient and a flat addition, each with a per-level
 * increase, plus the paths of the critical-hit graphic and sound. SameTo compares all of these
 * after the shared fields.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 蓄力伤害类
    /// </summary>
    public class ChargeDamageEffectData : EffectData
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

        public ChargeDamageEffectData()
            : base(EffectType.ChargeDamage)
        {
            // Defaults are a coefficient of 1, no additional or per-level damage, and empty
            // critical paths.
            Rate = (AttributeValueFloat)1f;
            LevelRate = (AttributeValueFloat)0f;
            Additional = (AttributeValueFloat)0f;
            LevelAdditional = (AttributeValueFloat)0f;
            CriticalGFX = string.Empty;
            CriticalSFX = string.Empty;
        }

        /// <summary>
        /// Its fields are the same as DamageEffectData's, but base.SameTo compares EffectType, so a
        /// charged and a plain damage effect never match. The critical strings use ordinal,
        /// case-sensitive equality, and the four numbers must match exactly.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            ChargeDamageEffectData rhs = effectdata as ChargeDamageEffectData;

            if((float)this.Rate != (float)rhs.Rate || (float)this.LevelRate != (float)rhs.LevelRate || (float)this.Additional != (float)rhs.Additional || (float)this.LevelAdditional != (float)rhs.LevelAdditional || this.CriticalGFX != rhs.CriticalGFX || this.CriticalSFX != rhs.CriticalSFX)
            {
                return false;
            }

            return true;
        }
    }
}
