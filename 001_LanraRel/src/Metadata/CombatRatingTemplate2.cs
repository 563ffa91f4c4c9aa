/*
 * Turns a raw stat value into a combat-rating value from per-stat, per-career, per-level
 * coefficients. Templates are keyed by stat type and hold one LevelItem row per career.
 * ConvertCombatRatingStat gets the coefficient f and the cap stat_value_max from _GetF, then picks
 * a formula by stat type, slowing growth above the cap through LIMIT_RATING_A from
 * CombatRatingConfig. Fetched templates sit in a static dictionary shared by all calls.
 */
using System.Collections.Generic;

using Unique.IO;

namespace Metadata
{
    public sealed class CombatRatingTemplate2 : Template, ILoadable
    {
        /// <summary>
        /// One career's row. f and stat_value_max are indexed by level minus one, and each is read
        /// as a count followed by that many floats.
        /// </summary>
        public sealed class LevelItem : IMetadata, ILoadable
        {
            // 各职业
            public int career;

            // 评分系数
            public float[] f;

            public float[] stat_value_max;

            public LevelItem() { }

            public void Load(IOctetsReader reader)
            {
                career = reader.ReadInt32();

                int size2 = reader.ReadInt32();
                this.f = new float[size2];
                for (int j = 0; j < size2; ++j)
                {
                    this.f[j] = reader.ReadSingle();
                }

                int size3 = reader.ReadInt32();
                this.stat_value_max = new float[size3];
                for (int j = 0; j < size3; ++j)
                {
                    this.stat_value_max[j] = reader.ReadSingle();
                }
            }

            public ushort GetMetadataType()
            {
                return METADATA_TYPES.COMBAT_RATINGS_LEVEL_ITEM;
            }
        }


        private static Dictionary<int, CombatRatingTemplate2> _cachedTemplates = new Dictionary<int, CombatRatingTemplate2>();

        // stat_type那一行的指标
        public LevelItem[] level_items;

        public CombatRatingTemplate2() { }

        /// <summary>
        /// Any miss yields f = 0 and a cap of float.MaxValue, and the caller turns that into a
        /// result of 0. A miss is no template, no rows, no matching career, a level below 1 or a
        /// level beyond f. Level 3 reads f[2] and stat_value_max[2].
        /// </summary>
        private static void _GetF(int stat_type, int career, int level, out float f, out float stat_value_max)
        {
            CombatRatingTemplate2 costTemplate = _GetCombatRatingTemplate2(stat_type);
            if (costTemplate == null)
            {
                // 没有这个属性
                f = 0;
                stat_value_max = float.MaxValue;
                return;
            }

            if (costTemplate.level_items == null || costTemplate.level_items.Length == 0)
            {
                f = 0;
                stat_value_max = float.MaxValue;
                return;
            }

            // The first non-null row with a matching career is used; later rows for that career
            // are never read.
            foreach (LevelItem item in costTemplate.level_items)
            {
                if (item != null && item.career == career)
                {
                    if (level < 1 ||
                        item.f == null ||
                        item.f.Length < level)
                    {
                        f = 0;
                        stat_value_max = float.MaxValue;
                        return;
                    }

                    f = item.f[level - 1];
                    stat_value_max = item.stat_value_max[level - 1];
                    return;
                }
            }

            f = 0;
            stat_value_max = float.MaxValue;
            return;
        }

        public static float ConvertCombatRatingStat(int stat_type, float value, int career, int level)
        {
            float eval_value = 0;
            float f;
            float stat_value_max;
            _GetF(stat_type, career, level, out f, out stat_value_max);
            // A zero f returns 0, whether it comes from a miss or from the data.
            if (f == 0)
            {
                return eval_value;
            }
            if (stat_type == (int)COMBAT_RATING_TYPE.COMBAT_RATING_TYPE_CRITICAL_LEVEL)
            {
                var config = MetadataManager.Instance.GetConfig<CombatRatingConfig>(false);
                if (config == null)
                {
                    return eval_value;
                }
                // A cap of 0 turns the cap off. With c = 1 and f = 50, value 60 gives 60 / 110 ≈
                // 0.545.
                if (value < stat_value_max || stat_value_max == 0)
                {
                    eval_value = config.c * value / (value + f);
                }
                else
                {
                    // The part up to the cap keeps the normal curve. The excess x gets a
                    // denominator raised by x * LIMIT_RATING_A, so each extra point adds less.
                    float x = value - stat_value_max;
                    eval_value = config.c * stat_value_max / (stat_value_max + f) + config.c * x / (x * LIMIT_RATING_A + f);
                }
            }
            else if (stat_type == (int)COMBAT_RATING_TYPE.COMBAT_RATING_TYPE_AVOID)
            {
                if (value < stat_value_max || stat_value_max == 0)
                {
                    eval_value = value / (value + f);
                }
                else
                {
                    float x = value - stat_value_max;
                    eval_value = stat_value_max / (stat_value_max + f) + x / (x * LIMIT_RATING_A + f);
                }
            }
            else
            {
                if (f == 0)
                {
                    return eval_value;
                }

                if (value < stat_value_max || stat_value_max == 0)
                {
                    // With f = 50, cap 100 and LIMIT_RATING_A = 0.5, value 60 gives 1.2. Value 150
                    // gives x = 50 and 100/50 + 50/(25 + 50) ≈ 2.67.
                    eval_value = value / f;
                }
                else
                {
                    float x = value - stat_value_max;
                    eval_value = stat_value_max / f + x / (x * LIMIT_RATING_A + f);
                }
            }
            return eval_value;
        }

        /// <summary>
        /// Returns the cached template, or fetches it from MetadataManager and stores it under
        /// statType. A stored null does not count as a hit, so it is fetched again on the next
        /// call.
        /// </summary>
        static CombatRatingTemplate2 _GetCombatRatingTemplate2(int statType)
        {
            CombatRatingTemplate2 result = null;
            _cachedTemplates.TryGetValue(statType, out result);
            if (result != null)
            {
                return result;
            }

            result = MetadataManager.Instance.GetTemplate<CombatRatingTemplate2>(statType);
            _cachedTemplates[statType] = result;

            return result;
        }

        /// <summary>
        /// Looks up CombatRatingConfig on every access.
        /// </summary>
        static float LIMIT_RATING_A
        {
            get
            {
                CombatRatingConfig config = MetadataManager.Instance.GetConfig<CombatRatingConfig>(false);
                return config.LIMIT_RATING_A;
            }
        }

        /// <summary>
        /// Reads a count first, then a presence flag for each slot and the row when the flag is
        /// set. Unset slots stay null, and _GetF skips them. The id is read last.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            int size = reader.ReadInt32();
            level_items = new LevelItem[size];
            for (int i = 0; i < size; ++i)
            {
                if (reader.ReadBoolean())
                {
                    level_items[i] = (LevelItem)MetaFactory.Create(
                        METADATA_TYPES.COMBAT_RATINGS_LEVEL_ITEM);
                    level_items[i].Load(reader);
                }
            }

            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.COMBAT_RATING_TEMPLATE2;
        }
    }
}
