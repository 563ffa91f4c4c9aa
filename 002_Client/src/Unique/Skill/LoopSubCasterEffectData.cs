/*
 * Wraps a nested sub-caster effect with a minimum and a maximum loop count. Two such effects are
 * the same only when both counts and the nested data match.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 循环子技能类
    /// </summary>
    public class LoopSubCasterEffectData : EffectData
    {
        /// <summary>
        /// 循环次数最小值
        /// </summary>
        public AttributeValueInt32 MinLoopCount;

        /// <summary>
        /// 循环次数最大值
        /// </summary>
        public AttributeValueInt32 MaxLoopCount;

        /// <summary>
        /// 子技能数据
        /// </summary>
        public SubCasterEffectData SubCasterData;

        public LoopSubCasterEffectData()
            : base(EffectType.LoopSubCaster)
        {
            // Loops default to 1 through 1000, and a new nested SubCasterEffectData is created, so
            // SubCasterData starts non-null.
            MinLoopCount = (AttributeValueInt32)1;
            MaxLoopCount = (AttributeValueInt32)1000;
            SubCasterData = new SubCasterEffectData();
        }

        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            LoopSubCasterEffectData rhs = effectdata as LoopSubCasterEffectData;

            // The nested SubCasterEffectData.SameTo runs only after both counts match as ints.
            if((int)this.MinLoopCount != (int)rhs.MinLoopCount || (int)this.MaxLoopCount != (int)rhs.MaxLoopCount || !this.SubCasterData.SameTo(rhs.SubCasterData))
            {
                return false;
            }

            return true;
        }
    }
}
