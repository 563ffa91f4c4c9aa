/*
 * Holds device and graphics string lists read from binary metadata, plus hardware filters that
 * pair a pattern string with a list of GPU names and render heights. Load reads four
 * length-prefixed string lists, then a counted list of optional HardwareFilter objects. Each
 * HardwareFilter then reads its own counted list of optional HardwareCapacity entries from the
 * same reader. Nested objects are created through MetaFactory.Create with their type id.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class GfxSettingConfig : Config, ILoadable
    {
        public GfxSettingConfig()
        {
            // Every list starts empty, so code can go over them before Load runs.
            this.deviceWhitelist = new string[0];
            this.graphicsWhitelist = new string[0];
            this.deviceBlacklist = new string[0];
            this.graphicsBlacklist = new string[0];
            this.hwCapacityFilters = new GfxSettingConfig.HardwareFilter[0];
        }
        public override void Load(IOctetsReader reader)
        {
            // The lists are read in this order: device whitelist, graphics whitelist, device
            // blacklist, graphics blacklist. Each is an int32 count followed by that many strings.
            this.deviceWhitelist = new string[reader.ReadInt32()];
            for (int i = 0; i < this.deviceWhitelist.Length; i++)
            {
                this.deviceWhitelist[i] = reader.ReadString();
            }
            this.graphicsWhitelist = new string[reader.ReadInt32()];
            for (int j = 0; j < this.graphicsWhitelist.Length; j++)
            {
                this.graphicsWhitelist[j] = reader.ReadString();
            }
            this.deviceBlacklist = new string[reader.ReadInt32()];
            for (int k = 0; k < this.deviceBlacklist.Length; k++)
            {
                this.deviceBlacklist[k] = reader.ReadString();
            }
            this.graphicsBlacklist = new string[reader.ReadInt32()];
            for (int l = 0; l < this.graphicsBlacklist.Length; l++)
            {
                this.graphicsBlacklist[l] = reader.ReadString();
            }
            // The filter count comes after all four string lists.
            this.hwCapacityFilters = new GfxSettingConfig.HardwareFilter[reader.ReadInt32()];
            for (int m = 0; m < this.hwCapacityFilters.Length; m++)
            {
                // A false presence flag leaves the slot null and reads nothing more for it, so
                // hwCapacityFilters can hold null entries.
                if (reader.ReadBoolean())
                {
                    this.hwCapacityFilters[m] = (GfxSettingConfig.HardwareFilter)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.HardwareFilter);
                    this.hwCapacityFilters[m].Load(reader);
                }
            }
        }
        public override ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.GfxSettingConfig;
        }

        public string[] deviceWhitelist;

        public string[] graphicsWhitelist;

        public string[] deviceBlacklist;

        public string[] graphicsBlacklist;

        public GfxSettingConfig.HardwareFilter[] hwCapacityFilters;

        /// <summary>
        /// One GPU entry: a name string, then an int32 render height.
        /// </summary>
        public sealed class HardwareCapacity : ILoadable, IMetadata
        {
            public void Load(IOctetsReader reader)
            {
                this.gpuName = reader.ReadString();
                this.recommendRenderHeight = reader.ReadInt32();
            }
            public ushort GetMetadataType()
            {
                return (ushort)MetaFactory.MetaType.HardwareCapacity;
            }

            public string gpuName;

            public int recommendRenderHeight;
        }

        /// <summary>
        /// Starts with an empty GPU list; Load reads the pattern string before that list.
        /// </summary>
        public sealed class HardwareFilter : ILoadable, IMetadata
        {
            public HardwareFilter()
            {
                this.gpuList = new GfxSettingConfig.HardwareCapacity[0];
            }
            public void Load(IOctetsReader reader)
            {
                this.pattern = reader.ReadString();
                this.gpuList = new GfxSettingConfig.HardwareCapacity[reader.ReadInt32()];
                for (int i = 0; i < this.gpuList.Length; i++)
                {
                    // Same presence-flag rule as the outer list: a false flag leaves a null entry.
                    if (reader.ReadBoolean())
                    {
                        this.gpuList[i] = (GfxSettingConfig.HardwareCapacity)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.HardwareCapacity);
                        this.gpuList[i].Load(reader);
                    }
                }
            }
            public ushort GetMetadataType()
            {
               	return (ushort)MetaFactory.MetaType.HardwareFilter;
            }

            public string pattern;

            public GfxSettingConfig.HardwareCapacity[] gpuList;
        }
    }
}
