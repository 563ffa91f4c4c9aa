/*
 * Describes lowering HP by an absolute or relative amount, down to a floor. The floor is absolute
 * or, by the field comment, a 1-100 percentage. SameTo compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 生命值降低类
    /// </summary>
    public class ReduceHealthPointEffectData : EffectData
    {
        /// <summary>
        /// 是否绝对值
        /// </summary>
        public AttributeValueBool Absolute;

        /// <summary>
        /// 数值
        /// </summary>
        public AttributeValueFloat Value;

        /// <summary>
        /// 是否降到的值下限为绝对值
        /// </summary>
        public AttributeValueBool MinAbsolute;

        /// <summary>
        /// HP降到的值下限
        /// MinAbsolute为false时值直为1-100的百分比
        /// </summary>
        public AttributeValueFloat MinValue;

        public ReduceHealthPointEffectData()
            : base(EffectType.ReduceHealthPoint)
        {
            // Defaults reduce HP by an absolute 1, with an absolute floor of 1.
            Absolute = (AttributeValueBool)true;
            Value = (AttributeValueFloat)1f;
            MinAbsolute = (AttributeValueBool)true;
            MinValue = (AttributeValueFloat)1f;
        }

        /// <summary>
        /// Both flags and both values must match. A floor of absolute 1 differs from a floor of 1
        /// percent because MinAbsolute is part of the test.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            ReduceHealthPointEffectData rhs = effectdata as ReduceHealthPointEffectData;

            if((bool)this.Absolute != (bool)rhs.Absolute || (float)this.Value != (float)rhs.Value || (bool)this.MinAbsolute != (bool)rhs.MinAbsolute || (float)this.MinValue != (float)rhs.MinValue)
            {
                return false;
            }

            return true;
        }
    }
}
