/*
 * Maps function ids to a single int parameter, with a data version read ahead of the item list.
 * GetConfigItem looks up an item in the config held by MetadataManager.
 */
using System;

using Unique.IO;

namespace Metadata
{
    // 功能开放
    public sealed class FunctionConfig : Config, ILoadable
    {
        public sealed class ConfigItem : IMetadata, ILoadable
        {


            /// <summary>
            /// This id is compared with the functionType argument of GetConfigItem.
            /// </summary>
            public int id;

            public int param1;


            public ConfigItem() { }

            public void Load(IOctetsReader reader)
            {
                id = reader.ReadInt32();

                param1 = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return METADATA_TYPES.FUNCTION_CONFIG_CONFIG_ITEM;
            }
        }

        public int dataVersion;

        public ConfigItem[] configs;

        public FunctionConfig() { }

        /// <summary>
        /// Returns the first non-null item whose id equals functionType, skipping null slots. A
        /// missing config, a null list or an unmatched id writes to standard error and yields null.
        /// </summary>
        public static ConfigItem GetConfigItem(int functionType)
        {
            FunctionConfig config = MetadataManager.Instance.GetConfig<FunctionConfig>(false);
            if (config != null)
            {
                if (config.configs != null)
                {
                    foreach (ConfigItem item in config.configs)
                    {
                        if (item != null && item.id == functionType)
                        {
                            return item;
                        }
                    }
                }

                Console.Error.WriteLine("FunctionConfig.GetConfigItem : invalid functionType={0}", functionType);
            }
            else
            {
                Console.Error.WriteLine("FunctionConfig == null");
            }

            return null;
        }

        public override void Load(IOctetsReader reader)
        {
            // dataVersion comes before the count, so it must be read first to keep the stream
            // aligned.
            dataVersion = reader.ReadInt32();
            int sizeconfigs = reader.ReadInt32();
            this.configs = new ConfigItem[sizeconfigs];
            for (int i = 0; i < sizeconfigs; ++i)
            {
                // A false flag leaves that slot null, and GetConfigItem skips it.
                if (reader.ReadBoolean())
                {
                    this.configs[i] = (ConfigItem)MetaFactory.Create(
                        METADATA_TYPES.FUNCTION_CONFIG_CONFIG_ITEM);
                    this.configs[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.FUNCTION_CONFIG;
        }
    }
}
