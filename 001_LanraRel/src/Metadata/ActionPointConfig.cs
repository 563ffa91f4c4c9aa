/*
 * Holds tiers for buying action points, each tier an inclusive range of purchase counts with a
 * price and an action-point amount, filled by Load from a binary stream. GetActionPointConfig
 * reads the shared instance through a lazily fetched static cache and returns the first tier whose
 * range contains the given count.
 */
using Unique.IO;
using System;

namespace Metadata
{
    [Serializable]
    public sealed class ActionPointConfig : Config
    {
        /// <summary>
        /// Shared instance, fetched on first access of _Config and kept for later calls once it is
        /// non-null.
        /// </summary>
        private static ActionPointConfig _config;
        public BuyActionPointConfig[] buy_ap_configs = new BuyActionPointConfig[0];
        /// <summary>
        /// Scans tiers in array order and skips null slots, so overlapping ranges resolve to the
        /// earlier tier. For example, with tiers 1 to 5 and 6 to 10, a count of 6 returns the
        /// second tier. Returns null when no tier covers the count.
        /// </summary>
        public static ActionPointConfig.BuyActionPointConfig GetActionPointConfig(int count)
        {
            foreach (ActionPointConfig.BuyActionPointConfig current in ActionPointConfig._Config.buy_ap_configs)
            {
                if (current != null && count >= current.buy_min_count && count <= current.buy_max_count)
                {
                    return current;
                }
            }
            return null;
        }

        private static ActionPointConfig _Config
        {
            get
            {
                if (ActionPointConfig._config == null)
                {
                    ActionPointConfig._config = MetadataManager.Instance.GetConfig<ActionPointConfig>(false);
                }
                return ActionPointConfig._config;
            }
        }

        public override void Load(IOctetsReader reader)
        {
            // The stream gives the array length first, and each slot is preceded by a presence
            // flag; a false flag leaves that slot null.
            buy_ap_configs = new ActionPointConfig.BuyActionPointConfig[reader.ReadInt32()];
            for (int j = 0; j < buy_ap_configs.Length; j++)
            {
                if (reader.ReadBoolean())
                {
                    buy_ap_configs[j] = (BuyActionPointConfig)MetaFactory.Create((ushort)MetadataType.ActionPointConfigDef_buyActionPointConfig);
                    buy_ap_configs[j].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ActionPointConfigDef;
        }

        [Serializable]
        public sealed class BuyActionPointConfig : IMetadata, ILoadable
        {
            public int buy_min_count;
            public int buy_max_count;
            public int price;
            public int ap_value;

            public void Load(IOctetsReader reader)
            {
                buy_min_count = reader.ReadInt32();
                buy_max_count = reader.ReadInt32();
                price = reader.ReadInt32();
                ap_value = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.ActionPointConfigDef_buyActionPointConfig;
            }
        }
    }

}
