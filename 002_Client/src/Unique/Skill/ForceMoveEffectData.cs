/*
 * Holds the distance of a forced displacement and compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 强制位移类
    /// </summary>
    public class ForceMoveEffectData : EffectData
    {
        /// <summary>
        /// 移动距离
        /// </summary>
        public AttributeValueFloat Distance;

        public ForceMoveEffectData()
            : base(EffectType.ForceMove)
        {
            // The default distance is 1.
            Distance = (AttributeValueFloat)1f;
        }

        /// <summary>
        /// The same when base.SameTo passes and the distances match exactly as floats.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            ForceMoveEffectData rhs = effectdata as ForceMoveEffectData;

            if((float)this.Distance != (float)rhs.Distance)
            {
                return false;
            }

            return true;
        }
    }
}
