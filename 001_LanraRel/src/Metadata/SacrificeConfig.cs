/*
 * Reads an array of sacrifice entries, each tying an equip id to three item id and count pairs.
 * The array is a count followed by a presence flag per slot. Present entries are created through
 * MetaFactory and read their seven Int32 fields from the same reader.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class SacrificeConfig : Config, ILoadable
    {
        /// <summary>
        /// Starts as an empty array rather than null, so code that runs before Load can still take
        /// Length; Load replaces it.
        /// </summary>
        public SacrificeConfig.SacrificeItemsConfig[] sacrifice_result_configs = new SacrificeConfig.SacrificeItemsConfig[0];

        public SacrificeConfig()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.sacrifice_result_configs = new SacrificeConfig.SacrificeItemsConfig[reader.ReadInt32()];
            for (int i = 0; i < this.sacrifice_result_configs.Length; i++)
            {
                // A false flag leaves a null entry, so loops over the loaded array need a null
                // check.
                if (reader.ReadBoolean())
                {
                    this.sacrifice_result_configs[i] = (SacrificeConfig.SacrificeItemsConfig)MetaFactory.Create(MetadataType.SacrificeConfig_SacrificeItemsConfig);
                    this.sacrifice_result_configs[i].Load(reader);
                }
            }
        }
        
        public override ushort GetMetadataType()
        {
            return 10605;
        }
        #endregion
        
        public sealed class SacrificeItemsConfig : IMetadata, ILoadable
        {
            public int equip_id;
            public int item_id_1;
            public int item_count_1;
            public int item_id_2;
            public int item_count_2;
            public int item_id_3;
            public int item_count_3;

            public SacrificeItemsConfig()
            {
            }
            #region ILoadable implementation

            public void Load(IOctetsReader reader)
            {
                // Seven Int32 values: the equip id, then item and count pairs 1, 2 and 3 in order.
                this.equip_id = reader.ReadInt32();
                this.item_id_1 = reader.ReadInt32();
                this.item_count_1 = reader.ReadInt32();
                this.item_id_2 = reader.ReadInt32();
                this.item_count_2 = reader.ReadInt32();
                this.item_id_3 = reader.ReadInt32();
                this.item_count_3 = reader.ReadInt32();
            }
            
            public ushort GetMetadataType()
            {
                return 10606;
            }
            #endregion
        }
    }
}
