/*
 * Describes each equipment stat type: its display name and flags for rating, bonus, percent
 * display and net factor. Load reads the list as an Int32 count followed by a Boolean presence
 * flag per entry. The static helpers fetch the config once, cache it, and answer per-type
 * questions by scanning the cached list.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class EquipStatTypeConfig : Config, ILoadable {
        public EquipStatTypeConfig.EquipStat[] stats;

        /// <summary>
        /// Filled on the first GetCachedConfig call that finds a config, then reused without
        /// refresh. Assigning it directly replaces what every helper below reads.
        /// </summary>
        public static EquipStatTypeConfig _cachedConfig;

        private static readonly float _STAT_VALUE_FACTOR = 100000f;

        public EquipStatTypeConfig() {
        }

        public static EquipStatTypeConfig GetCachedConfig() {
            if (EquipStatTypeConfig._cachedConfig == null) {
                EquipStatTypeConfig._cachedConfig = MetadataManager.Instance.GetConfig<EquipStatTypeConfig>(true);
            }

            return EquipStatTypeConfig._cachedConfig;
        }

        /// <summary>
        /// A linear scan that skips null entries and returns the first entry with this stat type.
        /// It returns null when nothing matches or no config is available.
        /// </summary>
        public static EquipStatTypeConfig.EquipStat GetStatConfig(int statType) {
            EquipStatTypeConfig config = EquipStatTypeConfig.GetCachedConfig();
            if (config != null && config.stats != null) {
                for (int i = 0; i < config.stats.Length; i++) {
                    EquipStatTypeConfig.EquipStat stat = config.stats[i];
                    if (stat != null && stat.stat_type == statType) {
                        return stat;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Unknown stat types count as not being rating stats.
        /// </summary>
        public static bool IsRatingStat(int statType) {
            EquipStatTypeConfig.EquipStat stat = EquipStatTypeConfig.GetStatConfig(statType);
            return stat != null && stat.is_rating_stat;
        }

        /// <summary>
        /// Returns 100000 for stats whose net_factor flag is set, and 1 for all others, including
        /// unknown stat types.
        /// </summary>
        public static float GetStatValueFactor(int statType) {
            EquipStatTypeConfig.EquipStat stat = EquipStatTypeConfig.GetStatConfig(statType);
            return (stat != null && stat.net_factor) ? EquipStatTypeConfig._STAT_VALUE_FACTOR : 1f;
        }

        public override void Load(IOctetsReader reader) {
            this.stats = new EquipStatTypeConfig.EquipStat[reader.ReadInt32()];
            for (int i = 0; i < this.stats.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.stats[i] = (EquipStatTypeConfig.EquipStat)MetaFactory.Create(10230);
                    this.stats[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType() {
            return 10229;
        }

        public sealed class EquipStat : IMetadata, ILoadable {
            public int stat_type;

            public LocaleText type_name;

            public bool is_rating_stat;

            public bool is_bonus_stat;

            public bool show_percent;

            public bool net_factor;

            public EquipStat() {
            }

            /// <summary>
            /// Reads an Int32 type, the name text, then four Booleans in declaration order.
            /// </summary>
            public void Load(IOctetsReader reader) {
                this.stat_type = reader.ReadInt32();
                this.type_name.text = reader.ReadString();
                this.is_rating_stat = reader.ReadBoolean();
                this.is_bonus_stat = reader.ReadBoolean();
                this.show_percent = reader.ReadBoolean();
                this.net_factor = reader.ReadBoolean();
            }

            public ushort GetMetadataType() {
                return 10230;
            }
        }
    }
}
