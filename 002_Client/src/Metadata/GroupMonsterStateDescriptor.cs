/*
 * Describes a condition on a group of stage units, identified by groupID, with three flags read
 * from a stream. HasRef gets the group's units from the stage template and compares the given
 * object with each one. AssignedFrom copies every field from another instance, inherited ones
 * included.
 */
using System.Collections.Generic;
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
  
	[System.Serializable]
    public sealed class GroupMonsterStateDescriptor : ConditionDescriptor, ILoadable
	{
		public int groupID;
		public bool dead_alive;
		public bool all_any;
		public bool repeatSpawn;
		/// <summary>
		/// dead_alive and all_any default to true, repeatSpawn to false.
		/// </summary>
		public GroupMonsterStateDescriptor() { dead_alive = true; all_any = true; }
        /// <summary>
        /// Copies values one field at a time. All of them are value types, so later changes to
        /// other do not reach this instance.
        /// </summary>
        public void AssignedFrom(GroupMonsterStateDescriptor other)
        {
            this.id = other.id;
            this.expectResult = other.expectResult;
            this.completeWhenError = other.completeWhenError;
            this.groupID = other.groupID;
            this.dead_alive = other.dead_alive;
            this.all_any = other.all_any;
            this.repeatSpawn = other.repeatSpawn;
        }
        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){
            // Each unit is converted to an ObjectMeta and compared with Equals; the first match
            // returns true, and an empty group gives false.
            List<StageUnitMetadata> metaList = stageTemplate.GetStageUnitMetadataList(groupID);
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
			dead_alive = reader.ReadBoolean(); 
			all_any = reader.ReadBoolean(); 
			repeatSpawn = reader.ReadBoolean(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10298; } 
	}
}
