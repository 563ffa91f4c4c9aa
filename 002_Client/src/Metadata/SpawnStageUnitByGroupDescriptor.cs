/*
 * Action descriptor that spawns stage units chosen by group; each GroupConfig names a group, a
 * weight and an optional RandomSingle period. Load reads the mask and the two flags, then a
 * count-prefixed array of optional configs, then the inherited layer. HasRef resolves each
 * configured group through the StageTemplate and looks for a unit entry with the given type and
 * id.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class SpawnStageUnitByGroupDescriptor : ActionDescriptor, ILoadable
    {
        public int levelDifficultyMask;

        public bool showCampIndicator;

        public bool repeatSpawn;

        public GroupConfig[] configs;


        public SpawnStageUnitByGroupDescriptor()
        {
            // A mask of -1 sets every bit. Load overwrites it, so this default holds only for
            // objects that are never loaded.
            levelDifficultyMask = -1;
            configs = new GroupConfig[0];
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            levelDifficultyMask = reader.ReadInt32();
            showCampIndicator = reader.ReadBoolean();
            repeatSpawn = reader.ReadBoolean();
            int configsCount = reader.ReadInt32();
            // Unlike the list-based descriptors, this allocates a new array on every load, and a
            // slot whose presence flag is false stays null.
            configs = new GroupConfig[configsCount];
            for (int i = 0; i < configsCount; ++i)
            {
                if (reader.ReadBoolean())
                {
                    configs[i] = (GroupConfig)MetaFactory.Create(10660);
                    configs[i].Load(reader);
                }
            }
            layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10659;
        }

        public override int descType
        {
            get
            {
                return 11;
            }
        }

        /// <summary>
        /// Reports true when any configured group's unit list has an entry matching both the meta
        /// type and the id. A null config slot left by Load is skipped.
        /// </summary>
        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            for (int i = 0; i < configs.Length; ++i)
            {
                if (configs[i] == null)
                    continue;
                int group = configs[i].group;
                // stageTemplate is dereferenced here, so it must not be null. Each config is
                // looked up on its own, so a group named by two configs is searched twice.
                List<StageUnitMetadata> suMetaList = stageTemplate.GetStageUnitMetadataList(group);
                for (int j = 0; j < suMetaList.Count; ++j)
                {
                    StageUnitMetadata suMeta = suMetaList[j];
                    // Both the type and the id must match, so an entry with the right id but a
                    // different metaType does not count.
                    if (suMeta.type == meta.metaType && suMeta.id == meta.id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public sealed class GroupConfig : ILoadable, IMetadata
        {
            public int group;

            public int weight;

            public RandomSingle period;

            public GroupConfig()
            {
            }


            public void Load(Unique.IO.IOctetsReader reader)
            {
                group = reader.ReadInt32();
                weight = reader.ReadInt32();
                // period is optional in the stream; when the flag is false, it keeps its previous
                // value, which is null on a fresh object.
                if (reader.ReadBoolean())
                {
                    period = (RandomSingle)MetaFactory.Create(10577);
                    period.Load(reader);
                }
            }

            public ushort GetMetadataType()
            {
                return 10660;
            }
        }
    }
}
