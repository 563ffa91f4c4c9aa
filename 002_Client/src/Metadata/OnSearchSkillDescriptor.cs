/*
 * Describes a condition that holds one float searchCooldown, which defaults to 1 and is read
 * before the inherited fields. HasRef returns false for any input.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class OnSearchSkillDescriptor : ConditionDescriptor, ILoadable
	{
		public float searchCooldown;
		public OnSearchSkillDescriptor() { searchCooldown = 1.0f; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			searchCooldown = reader.ReadSingle(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10457; } 
	}
}
