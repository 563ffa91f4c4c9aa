/*
 * Names by key the enhancement that a disperse effect removes, and compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 驱散强化类
    /// </summary>
    public class DisperseEnhancementEffectData : EffectData
    {
        /// <summary>
        /// 强化key
        /// </summary>
        public string Key;

        public DisperseEnhancementEffectData()
            : base(EffectType.DisperseEnhancement)
        {
            // Starts empty.
            Key = string.Empty;
        }

        /// <summary>
        /// Matches when base.SameTo passes and the keys are ordinal-equal.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            DisperseEnhancementEffectData rhs = effectdata as DisperseEnhancementEffectData;

            if(this.Key != rhs.Key)
            {
                return false;
            }

            return true;
        }
    }
}
