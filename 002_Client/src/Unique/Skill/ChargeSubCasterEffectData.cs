/*
 * Wraps a nested sub-caster effect with a minimum and a maximum charge coefficient. Two such
 * effects are the same only when both bounds and the nested data match.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 蓄力子技能类
    /// </summary>
    public class ChargeSubCasterEffectData : EffectData
    {
        /// <summary>
        /// 最小蓄力系数
        /// </summary>
        public AttributeValueFloat MinChargeArg;

        /// <summary>
        /// 最大蓄力系数
        /// </summary>
        public AttributeValueFloat MaxChargeArg;

        /// <summary>
        /// 子技能数据
        /// </summary>
        public SubCasterEffectData SubCasterData;

        public ChargeSubCasterEffectData()
            : base(EffectType.ChargeSubCaster)
        {
            // The default range is 0 to 1. A new SubCasterEffectData is created here, so
            // SubCasterData is non-null right after construction.
            MinChargeArg = (AttributeValueFloat)0f;
            MaxChargeArg = (AttributeValueFloat)1f;
            SubCasterData = new SubCasterEffectData();
        }

        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            ChargeSubCasterEffectData rhs = effectdata as ChargeSubCasterEffectData;

            // The nested SubCasterEffectData.SameTo runs only when both bounds are equal, because
            // the || stops at the first mismatch.
            if((float)this.MinChargeArg != (float)rhs.MinChargeArg || (float)this.MaxChargeArg != (float)rhs.MaxChargeArg || !this.SubCasterData.SameTo(rhs.SubCasterData))
            {
                return false;
            }

            return true;
        }
    }
}
