/*
 * Describes a condition on one target and an integer castType. Load reads the optional target,
 * then castType, then the inherited fields.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class CheckSkillTypeDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData target;
		public int castType;
		/// <summary>
		/// target stays null on a new instance until Load finds its presence flag set.
		/// </summary>
		public CheckSkillTypeDescriptor() {}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, target); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isTarget = reader.ReadBoolean();
			if(isTarget){
				target = (ObjectData)MetaFactory.Create(10436); 
				target.Load(reader); 
			}
			castType = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10111; } 
	}
}
