/*
 * Sets an AI invisibility flag for whole unit groups under a difficulty mask, loading the mask,
 * the flag, the group ids and then the layer. HasRef searches the stage units of every listed
 * group for one that matches the given meta.
 */
using System.Collections.Generic;
using Unique;
using Unique.IO;

namespace Metadata
{
    [Custom(10339)]
    public sealed class InvisibleFromAIByGroupDescriptor : ActionDescriptor, ILoadable
    {
        public int levelDifficultyMask;
        public bool invisible;
        public int[] groups;

        public InvisibleFromAIByGroupDescriptor()
        {
            // By default every mask bit is set, invisible is on, and the group list is empty, so
            // HasRef returns false until groups are loaded.
            this.levelDifficultyMask = -1;
            this.invisible = true;
            this.groups = new int[0];
        }

        public override void Load(IOctetsReader reader)
        {
            this.levelDifficultyMask = reader.ReadInt32();
            this.invisible = reader.ReadBoolean();
            this.groups = new int[reader.ReadInt32()];
            for (int i = 0; i < this.groups.Length; i++)
            {
                this.groups[i] = reader.ReadInt32();
            }
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10339;
        }

        public override int descType
        {
            get
            {
                return 26;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            for (int i = 0; i < this.groups.Length; i++)
            {
                int group = this.groups[i];
                List<StageUnitMetadata> stageUnitMetadataList = stageTemplate.GetStageUnitMetadataList(group);
                for (int j = 0; j < stageUnitMetadataList.Count; j++)
                {
                    StageUnitMetadata stageUnitMetadata = stageUnitMetadataList[j];
                    // A unit matches when both its type and its id equal those of meta. For groups
                    // {3, 7}, the units of group 3 are scanned first, and the first match returns
                    // true without checking group 7.
                    if (stageUnitMetadata.type == meta.metaType && stageUnitMetadata.id == meta.id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
