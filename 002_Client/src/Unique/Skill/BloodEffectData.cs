/*
 * Holds a lifesteal effect, which by its comment restores HP as a percentage of damage. It has a
 * rate and a flat addition, each with a per-level increase, and SameTo compares two such effects
 * field by field.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 吸血 类
    /// 按伤害百分比恢复HP
    /// </summary>
    public class BloodEffectData : EffectData
    {
        /// <summary>
        /// 吸血 乘数
        /// </summary>
        public AttributeValueFloat Rate;

        /// <summary>
        /// 每级增加吸血 乘数
        /// </summary>
        public AttributeValueFloat LevelRate;

        /// <summary>
        /// 吸血 追加值
        /// </summary>
        public AttributeValueFloat Additional;

        /// <summary>
        /// 每级增加吸血 追加值
        /// </summary>
        public AttributeValueFloat LevelAdditional;

        public BloodEffectData()
            : base(EffectType.Blood)
        {
            // Defaults are a rate of 1, with the additional and both per-level terms starting at
            // 0.
            Rate = (AttributeValueFloat)1f;
            LevelRate = (AttributeValueFloat)0f;
            Additional = (AttributeValueFloat)0f;
            LevelAdditional = (AttributeValueFloat)0f;
        }

        /// <summary>
        /// The shared fields are checked by base.SameTo first. After that, all four values must be
        /// exactly equal as floats, so 1.0 and 0.9999999 count as different.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            BloodEffectData rhs = effectdata as BloodEffectData;

            if((float)this.Rate != (float)rhs.Rate || (float)this.LevelRate != (float)rhs.LevelRate || (float)this.Additional != (float)rhs.Additional || (float)this.LevelAdditional != (float)rhs.LevelAdditional)
            {
                return false;
            }

            return true;
        }
    }
}
