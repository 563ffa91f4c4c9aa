/*
 * Holds the settings of an ailment attribute effect on top of the shared EffectData fields: a key,
 * an absolute flag, a value and a per-level increase. It also compares two such effects field by
 * field.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 状态属性数据类
    /// </summary>
    public class AilmentAttributeEffectData : EffectData
    {
        /// <summary>
        /// 状态key
        /// </summary>
        public string Key;

        /// <summary>
        /// 是否绝对值
        /// </summary>
        public AttributeValueBool Absolute;

        /// <summary>
        /// 数值
        /// </summary>
        public AttributeValueFloat Value;

        /// <summary>
        /// 每级增加数值
        /// </summary>
        public AttributeValueFloat LevelValue;

        public AilmentAttributeEffectData()
            : base(EffectType.AilmentAttribute)
        {
            // Defaults are an empty key, Absolute false, a value of 1 and no per-level increase.
            Key = string.Empty;
            Absolute = (AttributeValueBool)false;
            Value = (AttributeValueFloat)1f;
            LevelValue = (AttributeValueFloat)0f;
        }

        /// <summary>
        /// base.SameTo must first match the EffectType and every shared field. Only then are the
        /// key (ordinal string equality), the flag and both values compared, the values with exact
        /// float equality.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            AilmentAttributeEffectData rhs = effectdata as AilmentAttributeEffectData;

            if(this.Key != rhs.Key || (bool)this.Absolute != (bool)rhs.Absolute || (float)this.Value != (float)rhs.Value || (float)this.LevelValue != (float)rhs.LevelValue)
            {
                return false;
            }

            return true;
        }
    }
}
