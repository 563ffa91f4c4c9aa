/*
 * Names by key the ailment that a disperse effect removes, and compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 驱散状态类
    /// </summary>
    public class DisperseAilmentEffectData : EffectData
    {
        /// <summary>
        /// 状态key
        /// </summary>
        public string Key;

        public DisperseAilmentEffectData()
            : base(EffectType.DisperseAilment)
        {
            // Starts empty.
            Key = string.Empty;
        }

        /// <summary>
        /// Matches when base.SameTo passes and the keys are equal under ordinal, case-sensitive
        /// comparison.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            DisperseAilmentEffectData rhs = effectdata as DisperseAilmentEffectData;

            if(this.Key != rhs.Key)
            {
                return false;
            }

            return true;
        }
    }
}
