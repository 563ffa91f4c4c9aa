/*
 * Lists the effect types blocked by a resistance effect, and compares two such lists as unordered
 * collections.
 */
using System.Collections.Generic;

namespace Unique.Skill
{
    /// <summary>
    /// 效果抵抗类
    /// </summary>
    public class ResistanceEffectData : EffectData
    {
        /// <summary>
        /// 哪些效果类将无法通过这个Resistance效果
        /// </summary>
        public List<EffectType> EffectTypes;

        public ResistanceEffectData()
            : base(EffectType.Resistance)
        {
            EffectTypes = new List<EffectType>();
        }

        public override bool SameTo(EffectData effectdata)
        {
            if (!base.SameTo(effectdata))
            {
                return false;
            }

            ResistanceEffectData rhs = effectdata as ResistanceEffectData;

            // Lists of different lengths fail before any sorting.
            if (this.EffectTypes.Count != rhs.EffectTypes.Count)
            {
                return false;
            }

            // Both lists are sorted in place by numeric EffectType, which changes the stored order
            // of both objects. After sorting, [Root, Damage] and [Damage, Root] compare equal
            // position by position.
            this.EffectTypes.Sort(EffectDataFactory.Compare);

            rhs.EffectTypes.Sort(EffectDataFactory.Compare);

            for (int i = 0, count = this.EffectTypes.Count; i < count; ++i)
            {
                if (this.EffectTypes[i] != rhs.EffectTypes[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
