/*
 * Describes a condition that holds one integer difficulty mask, which defaults to 1 and is read
 * ahead of the inherited fields. HasRef returns false for any input.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class CurrentDifficultyDescriptor : ConditionDescriptor, ILoadable
	{
		public int levelDifficultyMask;
		public CurrentDifficultyDescriptor() { levelDifficultyMask = 1; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			levelDifficultyMask = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10166; } 
	}
}
