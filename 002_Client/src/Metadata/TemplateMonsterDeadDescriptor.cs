/*
 * Describes a condition keyed by a monster template ID and a count. HasRef decides whether a given
 * stage object can produce that template: a monster birth point matches when its template lists
 * the ID, and a normal monster matches when its own template ID equals it.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class TemplateMonsterDeadDescriptor : ConditionDescriptor, ILoadable
	{
		public int monsterTemplateID;
		public int count;
		public TemplateMonsterDeadDescriptor() {}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){
            // If no unit is found, the null result fails both type tests, and the method falls
            // through to false.
            StageUnitMetadata stageUnitMeta = stageTemplate.GetStageUnitMetadata(meta);
            if (stageUnitMeta is MonsterBirthPointMetadata) {
                MonsterBirthPointTemplate birthPointTemplate = MetadataManager.Instance.GetTemplate<MonsterBirthPointTemplate>(stageUnitMeta.TemplateID);
                if (birthPointTemplate != null) {
                    // Null entries in the list are skipped and the first match returns true. A
                    // missing birth point template gives false.
                    for (int i = 0; i < birthPointTemplate.monsterList.Count; i++) {
                        if (birthPointTemplate.monsterList[i] != null && birthPointTemplate.monsterList[i].npcTemplateID == monsterTemplateID) {
                            return true;
                        }
                    }
                }
            } else if (stageUnitMeta is NormalMonsterMetadata) {
                // A normal monster matches only on an exact ID. Any other kind of stage unit gives
                // false.
                return stageUnitMeta.TemplateID == monsterTemplateID;
            }
            return false;
        }
		
		public override void Load(IOctetsReader reader)
		{
			monsterTemplateID = reader.ReadInt32(); 
			count = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10711; } 
	}
}
