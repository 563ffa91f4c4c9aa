/*
 * Describes a condition on a monster group: groupID plus the integers condition, op and count,
 * read in that order before the inherited fields. HasRef gets the group's stage units from the
 * stage template and compares the given object with each one, the same way
 * GroupMonsterStateDescriptor does.
 */
using System.Collections.Generic;
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
  
	[System.Serializable]
    public sealed class OnGroupMonsterCountDescriptor : ConditionDescriptor, ILoadable
	{
		public int groupID;
		public int condition;
		public int op;
		public int count;
		public OnGroupMonsterCountDescriptor() {}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){
            List<StageUnitMetadata> metaList = stageTemplate.GetStageUnitMetadataList(groupID);
            // Returns at the first unit whose ObjectMeta equals meta. An empty group gives false.
            for (int i = 0; i < metaList.Count; i++) {
                bool ret = metaList[i].ToObjectMeta().Equals(meta);
                if (ret) {
                    return true;
                }
            }
            return false;
        }
		
		public override void Load(IOctetsReader reader)
		{
			groupID = reader.ReadInt32(); 
			condition = reader.ReadInt32(); 
			op = reader.ReadInt32(); 
			count = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10449; } 
	}
}
