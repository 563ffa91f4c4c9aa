/*
 * Pooled weighted skill entry holding a group, a weight and a skill ID, taken from and returned to
 * SmallObjectCachedFactory.
 */
using System;

using Unique;

namespace Client.StageUnits
{
    public class WeightSkillID : IDisposable, IPoolItem, IWeightElement
    {
        public WeightSkillID()
        {
        }

        public int group { get; set; }

        public int weight { get; set; }

        public int skillID { get; set; }

        public void Dispose()
        {
            // A group of int.MinValue marks an entry already reset for the pool, so a second
            // Dispose does nothing. An entry created with that group is never recycled.
            if (group != int.MinValue)
            {
                Recycle(this);
            }
        }

        public void OnPreRecycle()
        {
            group = int.MinValue;
            weight = 0;
            skillID = 0;
        }

        public static WeightSkillID Create(int group, int weight, int skillID)
        {
            var weightSkill = SmallObjectCachedFactory.Instance.Create<WeightSkillID>();
            weightSkill.group = group;
            weightSkill.weight = weight;
            weightSkill.skillID = skillID;

            return weightSkill;
        }

        /// <summary>
        /// Only WeightSkillID instances go back to the pool; other IWeightElement items are
        /// ignored.
        /// </summary>
        public static void Recycle(Unique.IWeightElement item)
        {
            if (item is WeightSkillID)
            {
                SmallObjectCachedFactory.Instance.Recycle(item as IPoolItem);
            }
        }
    }
}
