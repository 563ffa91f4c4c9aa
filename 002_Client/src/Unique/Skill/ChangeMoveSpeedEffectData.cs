/*
 * Holds a multiplier for automatic movement speed and compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 改变AI自动移动速度类
    /// 使统御角色移动更快或更慢
    /// </summary>
    public class ChangeMoveSpeedEffectData : EffectData
    {
        /// <summary>
        /// 给速度为乘上的倍数
        /// 值越小移动越慢
        /// </summary>
        public AttributeValueFloat Value;

        public ChangeMoveSpeedEffectData()
            : base(EffectType.ChangeMoveSpeed)
        {
            // The default of 1 leaves speed unchanged; by the field comment, 0.5 would halve it.
            Value = (AttributeValueFloat)1f;
        }

        /// <summary>
        /// Equal only when base.SameTo passes and the multipliers match exactly.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            ChangeMoveSpeedEffectData rhs = effectdata as ChangeMoveSpeedEffectData;

            if((float)this.Value != (float)rhs.Value)
            {
                return false;
            }

            return true;
        }
    }
}
