/*
 * Holds how a magic-point change is given (an absolute flag, a relative-to-current flag and a
 * value) and compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 改变魔力值类
    /// </summary>
    public class ChangeMagicPointEffectData : EffectData
    {
        /// <summary>
        /// 是否绝对值
        /// </summary>
        public AttributeValueBool Absolute;

        /// <summary>
        /// 是否相对当前值
        /// </summary>
        public AttributeValueBool RelativeCurrent;

        /// <summary>
        /// 数值
        /// </summary>
        public AttributeValueFloat Value;

        public ChangeMagicPointEffectData()
            : base(EffectType.ChangeMagicPoint)
        {
            // Defaults are absolute, not relative to the current value, and an amount of 1.
            Absolute = (AttributeValueBool)true;
            RelativeCurrent = (AttributeValueBool)false;
            Value = (AttributeValueFloat)1f;
        }

        /// <summary>
        /// Passes only when base.SameTo matches and both flags and the value are equal; the value
        /// must match exactly as a float.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            ChangeMagicPointEffectData rhs = effectdata as ChangeMagicPointEffectData;

            if((bool)this.Absolute != (bool)rhs.Absolute || (bool)this.RelativeCurrent != (bool)rhs.RelativeCurrent || (float)this.Value != (float)rhs.Value)
            {
                return false;
            }

            return true;
        }
    }
}
