/*
 * Describes a condition on one target object and an integer type code. Load reads the optional
 * target, then type, then the inherited fields; HasRef checks references through the target.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class CharacterFSMStateDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData target;
		public int type;
		public CharacterFSMStateDescriptor() { target = new ObjectData(); }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, target); }
		
		public override void Load(IOctetsReader reader)
		{
			// When the flag is false, target keeps the ObjectData it already holds.
			bool isTarget = reader.ReadBoolean();
			if(isTarget){
				target = (ObjectData)MetaFactory.Create(10436); 
				target.Load(reader); 
			}
			type = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10095; } 
	}
}
