/*
 * Describes a condition on one target, a skill ID and a float duration. Load reads them in that
 * order before the inherited fields.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class CheckSkillChargingTimeDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData target;
		public int skillID;
		public float durationTime;
		/// <summary>
		/// The constructor leaves target null. Load assigns it only when the stream's presence flag
		/// is true, so target can still be null after loading.
		/// </summary>
		public CheckSkillChargingTimeDescriptor() {}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, target); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isTarget = reader.ReadBoolean();
			if(isTarget){
				target = (ObjectData)MetaFactory.Create(10436); 
				target.Load(reader); 
			}
			skillID = reader.ReadInt32(); 
			durationTime = reader.ReadSingle(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10108; } 
	}
}
