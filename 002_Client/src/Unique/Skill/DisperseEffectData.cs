/*
 * Lists the effect types that a disperse effect removes, and compares two such lists as unordered
 * collections.
 */
using System.Collections.Generic;

namespace Unique.Skill
{
    /// <summary>
    /// 驱散效果类
    /// </summary>
    public class DisperseEffectData : EffectData
    {
        /// <summary>
        /// 设置哪些效果类将被驱散
        /// </summary>
        public List<EffectType> EffectTypes;

        public DisperseEffectData()
            : base(EffectType.Disperse)
        {
            EffectTypes = new List<EffectType>();
        }

        public override bool SameTo(EffectData effectdata)
        {
            if (!base.SameTo(effectdata))
            {
                return false;
            }

            DisperseEffectData rhs = effectdata as DisperseEffectData;

            // Lists of different lengths fail at once, before any sorting.
            if (this.EffectTypes.Count != rhs.EffectTypes.Count)
            {
                return false;
            }

            // Both lists are sorted in place by numeric EffectType, which changes the stored order
            // of both objects. After sorting, equality at each position means the same types with
            // the same repeats; for example [Damage, Root] matches [Root, Damage].
            this.EffectTypes.Sort(EffectDataFactory.Compare);

            rhs.EffectTypes.Sort(EffectDataFactory.Compare);

            for (int i = 0, length = this.EffectTypes.Count; i < length; ++i)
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
