/*
 * Describes a condition on one target object and an integer targetState. Load reads the optional
 * target, then the state, then the inherited fields; HasRef answers through the target.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class GadgetStateDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData target;
		public int targetState;
		public GadgetStateDescriptor() { target = new ObjectData(); }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, target); }
		
		public override void Load(IOctetsReader reader)
		{
			// A false flag means no target bytes follow, and the constructor's ObjectData is kept.
			bool isTarget = reader.ReadBoolean();
			if(isTarget){
				target = (ObjectData)MetaFactory.Create(10436); 
				target.Load(reader); 
			}
			targetState = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10269; } 
	}
}
