/*
 * Describes a condition keyed by a stage ID, a difficulty integer and a firstTime flag, all read
 * before the inherited fields. It holds no object reference, so HasRef returns false for any
 * input.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class ConditionOnStageCompletedDescriptor : ConditionDescriptor, ILoadable
	{
		public int stageID;
		public int difficulty;
		public bool firstTime;
		public ConditionOnStageCompletedDescriptor() {}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			stageID = reader.ReadInt32(); 
			difficulty = reader.ReadInt32(); 
			firstTime = reader.ReadBoolean(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10148; } 
	}
}
