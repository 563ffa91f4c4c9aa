/*
 * Skill lookup tables read from the metadata stream. They hold active skill cores keyed by core
 * id, attachment id and level; passive cores keyed by core id and level; a mapping from a skill id
 * to another skill id; and a per-level factor array. Load fills these four arrays in that order.
 * The static lookups fetch the loaded SkillConfig from MetadataManager on first use and cache
 * derived data in static fields. The active and passive arrays are sorted in place and then
 * searched with Array.BinarySearch, while the mapping rows are copied into a dictionary and then
 * emptied. Because the caches are built once, lookups reflect the config as it was at the first
 * successful call.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.IO;
using Client;

namespace Metadata
{
    [Lua.Wrappable]
    public sealed class SkillConfig : Config, ILoadable
    {
        /// <summary>
        /// An active core row. Load reads id, attachment_id, skill and level in that order; id,
        /// attachment_id and level form the sort and search key, and skill is the value returned.
        /// </summary>
        public sealed class SkillCoreConfig : IMetadata, ILoadable
        {
            public int id = 0;
            public int attachment_id = 0;
            public int skill = 0;
            public int level = 0;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public SkillCoreConfig()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                this.id = reader.ReadInt32();
                this.attachment_id = reader.ReadInt32();
                this.skill = reader.ReadInt32();
                this.level = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10635;
            }
//hook: UNREACHABLE METHODS
        }

        /// <summary>
        /// A passive core row keyed by id and level; Load reads id, level and skill in that order.
        /// </summary>
        public sealed class PassiveSkillCoreConfig : IMetadata, ILoadable
        {
            public int id = 0;
            public int level = 0;
            public int skill = 0;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public PassiveSkillCoreConfig()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                this.id = reader.ReadInt32();
                this.level = reader.ReadInt32();
                this.skill = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10634;
            }
//hook: UNREACHABLE METHODS
        }

        /// <summary>
        /// A row mapping id to skill; GetTransSkill turns these rows into a dictionary.
        /// </summary>
        public sealed class TransSkillConfig : IMetadata, ILoadable
        {
            public int id = 0;
            public int skill = 0;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public TransSkillConfig()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                this.id = reader.ReadInt32();
                this.skill = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10636;
            }
//hook: UNREACHABLE METHODS
        }

        /// <summary>
        /// The defaults are empty arrays, so code that reads these fields before Load sees zero
        /// length rather than null.
        /// </summary>
        public SkillCoreConfig[] skill_core_config = Unique.EmptyArray<SkillCoreConfig>.Instance;
        public PassiveSkillCoreConfig[] passive_skill_core_config = Unique.EmptyArray<PassiveSkillCoreConfig>.Instance;
        public TransSkillConfig[] trans_skill_config = new TransSkillConfig[0];
        /// <summary>
        /// Holds one factor per level, with level 1 at index 0.
        /// </summary>
        public float[] skill_level_factor = new float[0];

//hook: EXTEND MEMBER VARIABLE DEFINE

        public SkillConfig()
        {
        }

//hook: EXTEND CONSTRUCTOR

        private static Metadata.SkillConfig.SkillCoreConfig _sortedSkillCoreConfigKey = new Metadata.SkillConfig.SkillCoreConfig();
        /// <summary>
        /// These search keys are shared by every GetSkillCoreConfig and GetPassiveSkillCoreConfig
        /// call. Their key fields are overwritten on each lookup, and the comparers never read the
        /// skill field.
        /// </summary>
        private static Metadata.SkillConfig.PassiveSkillCoreConfig _sortedPassiveSkillCoreConfigKey = new Metadata.SkillConfig.PassiveSkillCoreConfig();

        /// <summary>
        /// Searches at the sum of the two levels under the attachment id. For example, core level 3
        /// with attachment level 2 and attachment id 7 searches for (idSkillCore, 7, 5). A missing
        /// row returns 0.
        /// </summary>
        public static int GetSkill(int idSkillCore, int levelSkillCore, int idAttachment = 0, int levelAttachment = 0)
        {
            var c = GetSkillCoreConfig(idSkillCore, idAttachment, levelSkillCore + levelAttachment);
            if (c != null)
                return c.skill;
            return 0;
        }

        /// <summary>
        /// Returns the passive skill for the exact (id, level) pair, or 0 when no such row exists
        /// or the inputs are not positive.
        /// </summary>
        public static int GetPassiveSkill(int idSkillCore, int levelSkillCore)
        {
            var c = GetPassiveSkillCoreConfig(idSkillCore, levelSkillCore);
            if (c != null)
                return c.skill;
            return 0;
        }

        /// <summary>
        /// GetTransSkill builds this map lazily, and it is then kept for the life of the process.
        /// </summary>
        private static Dictionary<int, int> _transSkillConfigMap = null;

        public static int GetTransSkill(int idSkill)
        {
            // On the first call with a loaded config, every row is copied into the map, and a
            // later duplicate id overwrites an earlier one. trans_skill_config is then replaced by
            // an empty array, so the map is left as the only holder of this data. If no config is
            // loaded, the map stays null and the build is retried on the next call.
            if (_transSkillConfigMap == null)
            {
                var self = MetadataManager.Instance.GetConfig<SkillConfig>(false);
                if (self != null)
                {
                    int n = self.trans_skill_config.Length;
                    _transSkillConfigMap = new Dictionary<int, int>(n);
                    for (int i = 0; i < n; ++i)
                    {
                        var item = self.trans_skill_config[i];
                        _transSkillConfigMap[item.id] = item.skill;
                    }
                    self.trans_skill_config = new TransSkillConfig[0];
                }
            }
            // Unknown ids, and calls made before any config is available, return 0.
            if (_transSkillConfigMap != null && _transSkillConfigMap.ContainsKey(idSkill))
                return _transSkillConfigMap[idSkill];
            return 0;
        }

        /// <summary>
        /// Maps a 1-based level into skill_level_factor. For example, with four factors, level 4
        /// reads index 3, while level 0 or level 5 returns 0.
        /// </summary>
        public static float GetSkillLevelFactor(int level)
        {
            // The skill editor runs without metadata: no factor then.
            var self = MetadataManager.Instance?.GetConfig<SkillConfig>(false);
            if (self != null && level > 0 && level <= self.skill_level_factor.Length)
                return self.skill_level_factor[level - 1];
            return 0;
        }


        /// <summary>
        /// Orders active rows by id, then attachment_id, then level, all ascending, with null
        /// sorting before any row. The search in GetSkillCoreConfig depends on the array being
        /// sorted by this same comparer.
        /// </summary>
        private class SkillConfigComparer : IComparer<Metadata.SkillConfig.SkillCoreConfig>
        {
            private SkillConfigComparer()
            {
            }

            public static readonly Metadata.SkillConfig.SkillConfigComparer Instance = new Metadata.SkillConfig.SkillConfigComparer();

            /// <summary>
            /// Example: (5, 0, 3) sorts before (5, 1, 1) because attachment_id is compared before
            /// level.
            /// </summary>
            public Int32 Compare(Metadata.SkillConfig.SkillCoreConfig x, Metadata.SkillConfig.SkillCoreConfig y)
            {
                // 相同
                if (x == y)
                {
                    return 0;
                }
                // null 值歪列
                if (x == null)
                {
                    return -1;
                }
                if (y == null)
                {
                    return 1;
                }

                if (x.id < y.id) { return -1; }
                if (x.id > y.id) { return 1; }
                if (x.attachment_id < y.attachment_id) { return -1; }
                if (x.attachment_id > y.attachment_id) { return 1; }
                if (x.level < y.level) { return -1; }
                if (x.level > y.level) { return 1; }
                return 0;
            }
        }

        /// <summary>
        /// Holds the sorted active array; once set, even to the empty array, it is not rebuilt.
        /// </summary>
        private static SkillCoreConfig[] _sortedSkillCoreConfigs = null;
        private static SkillCoreConfig[] _GetSortedSkillCoreConfigs()
        {
            // The empty array is stored before the config is looked up, so if no SkillConfig is
            // loaded the cache stays empty and later calls do not retry. Array.Sort reorders the
            // config's own skill_core_config array in place, and the cache then refers to that
            // same array.
            if (_sortedSkillCoreConfigs == null)
            {
                _sortedSkillCoreConfigs = Unique.EmptyArray<SkillCoreConfig>.Instance;
                var self = MetadataManager.Instance.GetConfig<SkillConfig>(false);
                if (self != null)
                {
                    var skill_core_configs = self.skill_core_config;
                    if (skill_core_configs != null)
                    {
                        Array.Sort(skill_core_configs, SkillConfigComparer.Instance);
                        _sortedSkillCoreConfigs = skill_core_configs;
                    }
                }
            }
            return _sortedSkillCoreConfigs;
        }

        /// <summary>
        /// Rejects a non-positive core id or level with a logged error and null; an attachment id
        /// of 0 is allowed. Otherwise it binary-searches for the exact (id, attachment_id, level)
        /// triple.
        /// </summary>
        public static Metadata.SkillConfig.SkillCoreConfig GetSkillCoreConfig(int idSkillCore, int idAttachment = 0, int levelSkill = 0)
        {
            if (idSkillCore <= 0 || levelSkill <= 0)
            {
                Console.Error.WriteLine("SkillConfig Error!, idSkillCore={0}, levelSkill={1}", idSkillCore, levelSkill);
                return null;
            }

            var configKey = _sortedSkillCoreConfigKey;
            configKey.id = idSkillCore;
            configKey.attachment_id = idAttachment;
            configKey.level = levelSkill;

            SkillCoreConfig[] sortedSkillConfigs = _GetSortedSkillCoreConfigs();
            // BinarySearch returns a negative value when there is no exact match, and that case is
            // logged and returns null. When keys are duplicated, the search may land on any one of
            // them.
            var index = Array.BinarySearch(sortedSkillConfigs, configKey, SkillConfigComparer.Instance);
            if (index < 0)
            {
                Console.Error.WriteLine("Invalid SkillCoreConfig = {0}", configKey);
                return null;
            }
            return sortedSkillConfigs[index];
        }

        /// <summary>
        /// The passive comparer puts null first, then orders by id ascending, then by level
        /// ascending.
        /// </summary>
        private class PassiveSkillConfigComparer : IComparer<Metadata.SkillConfig.PassiveSkillCoreConfig>
        {
            private PassiveSkillConfigComparer()
            {
            }

            public static readonly Metadata.SkillConfig.PassiveSkillConfigComparer Instance = new Metadata.SkillConfig.PassiveSkillConfigComparer();

            public Int32 Compare(Metadata.SkillConfig.PassiveSkillCoreConfig x, Metadata.SkillConfig.PassiveSkillCoreConfig y)
            {
                // 相同
                if (x == y)
                {
                    return 0;
                }
                // null 值歪列
                if (x == null)
                {
                    return -1;
                }
                if (y == null)
                {
                    return 1;
                }

                if (x.id < y.id) { return -1; }
                if (x.id > y.id) { return 1; }
                if (x.level < y.level) { return -1; }
                if (x.level > y.level) { return 1; }
                return 0;
            }
        }

        /// <summary>
        /// Uses the same caching as the active array: the first call stores an empty array, then
        /// sorts the config's passive array in place and caches it, with no later rebuild.
        /// </summary>
        private static PassiveSkillCoreConfig[] _sortedPassiveSkillCoreConfigs = null;
        private static PassiveSkillCoreConfig[] _GetSortedPassiveSkillCoreConfigs()
        {
            if (_sortedPassiveSkillCoreConfigs == null)
            {
                _sortedPassiveSkillCoreConfigs = Unique.EmptyArray<PassiveSkillCoreConfig>.Instance;
                var self = MetadataManager.Instance.GetConfig<SkillConfig>(false);
                if (self != null)
                {
                    var passive_skill_core_configs = self.passive_skill_core_config;
                    if (passive_skill_core_configs != null)
                    {
                        Array.Sort(passive_skill_core_configs, PassiveSkillConfigComparer.Instance);
                        _sortedPassiveSkillCoreConfigs = passive_skill_core_configs;
                    }
                }
            }
            return _sortedPassiveSkillCoreConfigs;
        }

        /// <summary>
        /// Follows the same rules as GetSkillCoreConfig, keyed on (id, level) only.
        /// </summary>
        public static Metadata.SkillConfig.PassiveSkillCoreConfig GetPassiveSkillCoreConfig(int idSkillCore, int levelSkillCore)
        {
            if (idSkillCore <= 0 || levelSkillCore <= 0)
            {
                Console.Error.WriteLine("SkillConfig Error!, idSkillCore={0}, levelSkill={1}", idSkillCore, levelSkillCore);
                return null;
            }

            var configKey = _sortedPassiveSkillCoreConfigKey;
            configKey.id = idSkillCore;
            configKey.level = levelSkillCore;

            PassiveSkillCoreConfig[] sortedSkillConfigs = _GetSortedPassiveSkillCoreConfigs();
            var index = Array.BinarySearch(sortedSkillConfigs, configKey, PassiveSkillConfigComparer.Instance);
            if (index < 0)
            {
                Console.Error.WriteLine("Invalid PassiveSkillCoreConfig = {0}", configKey);
                return null;
            }
            return sortedSkillConfigs[index];
        }
//hook: EXTEND MEMBER FUNCTION

        /// <summary>
        /// 从 reader 中反序列化数据
        /// </summary>
        /// <param name="reader"></param>
        public override void Load(IOctetsReader reader)
        {
            // Each of the three record arrays is a count followed by a presence flag per slot, and
            // absent slots stay null. The arrays are replaced on each Load, not reused.
            skill_core_config = new SkillCoreConfig[reader.ReadInt32()];
            for (int i = 0; i < skill_core_config.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    skill_core_config[i] = (SkillCoreConfig)MetaFactory.Create(10635);
                    skill_core_config[i].Load(reader);
                }
            }
            passive_skill_core_config = new PassiveSkillCoreConfig[reader.ReadInt32()];
            for (int i = 0; i < passive_skill_core_config.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    passive_skill_core_config[i] = (PassiveSkillCoreConfig)MetaFactory.Create(10634);
                    passive_skill_core_config[i].Load(reader);
                }
            }
            trans_skill_config = new TransSkillConfig[reader.ReadInt32()];
            for (int i = 0; i < trans_skill_config.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    trans_skill_config[i] = (TransSkillConfig)MetaFactory.Create(10636);
                    trans_skill_config[i].Load(reader);
                }
            }
            // The factor array is a count followed by raw floats, with no presence flags.
            skill_level_factor = new float[reader.ReadInt32()];
            for (int i = 0; i < skill_level_factor.Length; ++i)
            {
                skill_level_factor[i] = reader.ReadSingle();
            }
//hook: EXTEND LOAD POST
        }

        /// <summary>
        /// 获得本类型对应的 MetadataType
        /// </summary>
        /// <returns></returns>
        public override ushort GetMetadataType()
        {
            return 10633;
        }
//hook: UNREACHABLE METHODS
    }
}
