/*
 * Holds starting equipment per career, read from a binary stream as a list of career entries. Each
 * entry holds a list of records with an item id, a count and an equipped value.
 * GetCareerEquipConfig picks an entry by array position for one of four careers.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class CreateRoleEquipConfig : Config
    {
        /// <summary>
        /// Has no initializer, so it is null until Load runs; Load sizes it from the stream.
        /// </summary>
        public CareerEquipConfig[] configs;

        [Serializable]
        public sealed class EquipConfig : IMetadata, ILoadable
        {
            public int itemId;
            public int itemNum;
            /// <summary>
            /// Read as the third int of each record and stored as an int, not a bool.
            /// </summary>
            public int equiped;

            public void Load(IOctetsReader reader)
            {
                itemId = reader.ReadInt32();
                itemNum = reader.ReadInt32();
                equiped = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.CreateRoleEquipConfigDef_equipConfig;
            }
        }

        [Serializable]
        public sealed class CareerEquipConfig : IMetadata, ILoadable
        {
            /// <summary>
            /// A career value read from the stream. GetCareerEquipConfig does not consult it and
            /// selects by position instead.
            /// </summary>
            public int career;
            public EquipConfig[] equip_configs;

            public void Load(IOctetsReader reader)
            {
                career = reader.ReadInt32();
                equip_configs = new EquipConfig[reader.ReadInt32()];
                for (var i = 0; i < equip_configs.Length; ++i)
                {
                    if (reader.ReadBoolean())
                    {
                        equip_configs[i] = (EquipConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleEquipConfigDef_equipConfig);
                        equip_configs[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.CreateRoleEquipConfigDef_careerEquipConfig;
            }
        }

        /// <summary>
        /// Uses the same slot mapping as CreateRoleConfig.GetCreateCareerConfig: Emberblade 0,
        /// Kitsune 1, Engineer 2, Doll 3, and any other career 0. The returned entry is null when
        /// that slot's presence flag was false.
        /// </summary>
        public CareerEquipConfig GetCareerEquipConfig(Client.CareerType career)
        {
            switch (career)
            {
                case Client.CareerType.Emberblade:
                    return this.configs[0];
                case Client.CareerType.Kitsune:
                    return this.configs[1];
                case Client.CareerType.Engineer:
                    return this.configs[2];
                case Client.CareerType.Doll:
                    return this.configs[3];
            }
            return this.configs[0];
        }

        public override void Load(IOctetsReader reader)
        {
            // The count comes first, then one presence flag per slot; absent slots stay null.
            configs = new CreateRoleEquipConfig.CareerEquipConfig[reader.ReadInt32()];
            for (var i = 0; i < configs.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    configs[i] = (CreateRoleEquipConfig.CareerEquipConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleEquipConfigDef_careerEquipConfig);
                    configs[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.CreateRoleEquipConfigDef;
        }
    }
}
