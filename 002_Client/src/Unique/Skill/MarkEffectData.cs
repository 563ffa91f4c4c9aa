/*
 * Names a mark by key and compares two mark effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 标记类
    /// </summary>
    public class MarkEffectData : EffectData
    {
        /// <summary>
        /// 标记key
        /// </summary>
        public string Key;

        public MarkEffectData()
            : base(EffectType.Mark)
        {
            // Starts empty.
            Key = string.Empty;
        }

        /// <summary>
        /// The same when base.SameTo passes and the keys are ordinal-equal.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            MarkEffectData rhs = effectdata as MarkEffectData;

            if(this.Key != rhs.Key)
            {
                return false;
            }

            return true;
        }
    }
}
