/*
 * Holds a list of items, each an id with a float parameter array, and a static lookup that finds
 * an item by id in the config held by MetadataManager.
 */
using System;

using Unique.IO;

namespace Metadata
{
    // 功能冷却时间配置项
    public sealed class FunctionCDConfig : Config, ILoadable
    {
        public sealed class ConfigItem : IMetadata, ILoadable
        {
            public int id;
            public float[] parameters;

            public ConfigItem() { }

            public void Load(IOctetsReader reader)
            {
                id = reader.ReadInt32();

                // parameters is read as a count followed by that many floats, right after id.
                int size0 = reader.ReadInt32();
                this.parameters = new float[size0];
                for (int j = 0; j < size0; ++j)
                {
                    this.parameters[j] = reader.ReadSingle();
                }
            }

            public ushort GetMetadataType()
            {
                return METADATA_TYPES.FUNCTION_CD_CONFIG_CONFIG_ITEM;
            }
        }

        public ConfigItem[] configs;

        public FunctionCDConfig() { }

        /// <summary>
        /// Scans configs in order and returns the first non-null item with the given id, skipping
        /// null entries. A missing config, a null configs array or an unknown id writes to standard
        /// error and returns null.
        /// </summary>
        public static ConfigItem GetConfigItem(int id)
        {
            FunctionCDConfig config = MetadataManager.Instance.GetConfig<FunctionCDConfig>(false);
            if (config != null)
            {
                if (config.configs != null)
                {
                    foreach (ConfigItem item in config.configs)
                    {
                        if (item != null && item.id == id)
                        {
                            return item;
                        }
                    }
                }

                Console.Error.WriteLine("GetConfigItem: invalid id = {0}.", id);
            }
            else
            {
                Console.Error.WriteLine("FunctionCDConfig == null");
            }

            return null;
        }

        public override void Load(IOctetsReader reader)
        {
            // Reads a count first, then a presence flag for each slot; absent slots stay null, and
            // GetConfigItem skips them.
            int sizeconfigs = reader.ReadInt32();
            this.configs = new ConfigItem[sizeconfigs];
            for (int i = 0; i < sizeconfigs; ++i)
            {
                if (reader.ReadBoolean())
                {
                    this.configs[i] = (ConfigItem)MetaFactory.Create(
                        METADATA_TYPES.FUNCTION_CD_CONFIG_CONFIG_ITEM);
                    this.configs[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.FUNCTION_CD_CONFIG;
        }
    }
}
