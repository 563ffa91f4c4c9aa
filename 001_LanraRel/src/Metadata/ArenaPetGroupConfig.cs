/*
 * Loads pet groups, each a group number with an array of pet ids, and returns a random pet id for
 * a requested group. Load fills group_configs through the nested GroupConfig reader;
 * GetRandomPetIdOfGroup reads the loaded config back from MetadataManager.Instance.
 */
using UnityEngine;
using System;
using Unique.IO;

namespace Metadata
{
    public sealed class ArenaPetGroupConfig : Config
    {
        public sealed class GroupConfig : IMetadata, ILoadable
        {
            public int pet_group;

            public int[] pet_ids;

            public void Load(IOctetsReader reader)
            {
                pet_group = reader.ReadInt32();
                pet_ids = new int[reader.ReadInt32()];
                for (int i = 0; i < pet_ids.Length; i++)
                {
                    pet_ids[i] = reader.ReadInt32();
                }
            }

            public ushort GetMetadataType()
            {
                return 10050;
            }
        }

        public GroupConfig[] group_configs;

        /// <summary>
        /// Returns from the first matching group whose id list is non-empty, skipping empty
        /// matches; returns 0 when the config, its list or every match is missing.
        /// </summary>
        public static int GetRandomPetIdOfGroup(int petGroup)
        {
            ArenaPetGroupConfig arenaPetGroupConfig = MetadataManager.Instance.GetConfig<ArenaPetGroupConfig>();
            if (arenaPetGroupConfig != null && arenaPetGroupConfig.group_configs != null)
            {
                foreach (ArenaPetGroupConfig.GroupConfig g in arenaPetGroupConfig.group_configs)
                {
                    if (g != null && g.pet_group == petGroup)
                    {
                        int[] petIds = g.pet_ids;
                        if (petIds != null && petIds.Length > 0)
                        {
                            System.Random rd = new System.Random();
                            // Next excludes its upper bound, so with three ids the index is 0, 1
                            // or 2.
                            return petIds[rd.Next(0, petIds.Length)];
                        }
                    }
                }
            }
            return 0;
        }

        public override void Load(IOctetsReader reader)
        {
            group_configs = new GroupConfig[reader.ReadInt32()];
            for (int i = 0; i < group_configs.Length; i ++)
            {
                // A false presence flag leaves the slot null, which is why the lookup checks g for
                // null.
                if (reader.ReadBoolean())
                {
                    group_configs[i] = (GroupConfig)MetaFactory.Create(10050);
                    group_configs[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10049;
        }
    }
}
